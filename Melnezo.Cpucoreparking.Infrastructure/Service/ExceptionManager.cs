/*
 * Sends an exception report by serializing the whole request with Json.NET, ApiUrl included, and
 * posting it to that ApiUrl through WebApplicationService. The post task is waited on
 * synchronously, and its success flag and HTTP status are copied into the response. Any exception
 * raised along the way instead marks failure and fills Message and StrackTrace.
 */
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using Newtonsoft.Json;
using System;
namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    public class ExceptionManager
    {
        private WebApplicationService _webApplicationService;
        public ExceptionManager()
        {
            _webApplicationService = new WebApplicationService();
        }

        public ReportExceptionResponse ReportException(ReportExceptionRequest request)
        {
            ReportExceptionResponse response = new ReportExceptionResponse();
            
            try
            {
                SubmitPostRequest postDataRequest = new SubmitPostRequest();
                postDataRequest.JsonData = JsonConvert.SerializeObject(request);
                postDataRequest.PostUrl = request.ApiUrl;

                var task = _webApplicationService.SubmitPost(postDataRequest);
                // Wait blocks the calling thread until the post completes. A faulted task would
                // throw here and land in the catch below.
                task.Wait();
                var result = task.Result;
                response.IsSuccess = result.IsSuccess;
                response.StatusCode = result.StatusCode;
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Message = ex.Message;
                response.StrackTrace = ex.StackTrace;
            }

            return response;
        }
    }
}
