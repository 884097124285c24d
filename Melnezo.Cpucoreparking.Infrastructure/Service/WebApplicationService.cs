/*
 * Posts JSON text to a URL using a new HttpClient for each call, disposed when the call ends. The
 * result records the HTTP status, and IsSuccess turns false only when an exception is thrown.
 */
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    public class WebApplicationService
    {
        public WebApplicationService()
        {
        }

        public async Task<SubmitPostResponse> SubmitPost(SubmitPostRequest request)
        {
            SubmitPostResponse response = new SubmitPostResponse();
            // Success is assumed up front. A response with an error status such as 500 therefore
            // still reports IsSuccess true, and only StatusCode shows the error.
            response.IsSuccess = true;
            try
            {

                using (var httpClient = new HttpClient())
                {
                    var requestContent = new StringContent(request.JsonData, Encoding.UTF8, "application/json");
                    var httpResponse = await httpClient.PostAsync(request.PostUrl, requestContent);
                    response.StatusCode = httpResponse.StatusCode;

                
                }

            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Message = ex.Message;
            }

            return response;

        }

    }
}
