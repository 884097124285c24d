/*
 * Input for WebApplicationService.SubmitPost: the JSON body text and the target URL.
 */
namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class SubmitPostRequest
    {
        public string JsonData { get; set; }
        public string PostUrl { get; set; }
    }
}
