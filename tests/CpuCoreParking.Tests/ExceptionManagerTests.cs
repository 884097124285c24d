/*
 * Checks ExceptionManager.ReportException against a running update service and with nothing
 * listening. The service comes from UpdateManagerTests.StartService, and disposing it at the end
 * of the test closes it.
 */
using Melnezo.Cpucoreparking.Infrastructure.Service;
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Net;
using UpdateService;
using Xunit;

namespace CpuCoreParking.Tests
{
    public class ExceptionManagerTests
    {
        [Fact]
        public void ReportException_PostsTheReportToTheService()
        {
            using (UpdateWebService service = UpdateManagerTests.StartService("1.0.0.0"))
            {
                ReportExceptionRequest request = new ReportExceptionRequest();
                request.ErrorMessage = "Core parking could not be set.";
                // The report route answers only a POST to exactly this path under the service's
                // base URL; any other path gets 404.
                request.ApiUrl = UpdateManagerTests.BaseUrl + "/" + UpdateWebService.ReportPath;

                ReportExceptionResponse response = new ExceptionManager().ReportException(request);

                Assert.True(response.IsSuccess, response.Message);
                Assert.Equal(HttpStatusCode.OK, response.StatusCode);
                // Single also checks that exactly one report arrived; the request was sent as JSON
                // with an ErrorMessage property.
                Assert.Equal("Core parking could not be set.", (string)JObject.Parse(service.Reports.Single())["ErrorMessage"]);
            }
        }

        [Fact]
        public void ReportException_NothingListening_IsNotSuccessful()
        {
            ReportExceptionRequest request = new ReportExceptionRequest();
            request.ApiUrl = UpdateManagerTests.BaseUrl + "/" + UpdateWebService.ReportPath;

            // The failure has to surface as IsSuccess being false, because an exception would end
            // the test before this assertion.
            Assert.False(new ExceptionManager().ReportException(request).IsSuccess);
        }
    }
}
