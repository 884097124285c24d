/*
 * Result with only the shared success, message and stack trace fields.
 */
namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class StartWmiServiceResponse : BaseResponse
    {
        public StartWmiServiceResponse()
        {
        }
    }
}
