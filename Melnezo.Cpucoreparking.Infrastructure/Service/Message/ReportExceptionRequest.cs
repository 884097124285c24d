/*
 * Payload for ExceptionManager.ReportException, which serializes all of it, ApiUrl included, as
 * the post body. The constructor creates both nested objects, so they start out non-null.
 */
using Melnezo.Cpucoreparking.Infrastructure.Model;

namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class ReportExceptionRequest
    {
        public string ErrorMessage { get; set; }
        public string StackTrace { get; set; }
        public string ApiUrl { get; set; }
        public ClientApplicationDetail ApplicationDetail { get; set; }
        public Workstation WorkstationDetails { get; set; }

        public ReportExceptionRequest()
        {
            WorkstationDetails = new Workstation();
            ApplicationDetail = new ClientApplicationDetail();
        }
    }
}
