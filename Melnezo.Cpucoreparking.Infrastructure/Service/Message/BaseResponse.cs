/*
 * Shared result shape for service calls: a success flag plus message and stack trace text for
 * failures.
 */
namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class BaseResponse
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public string StrackTrace { get; set; }
        public BaseResponse()
        {

        }
    }
}
