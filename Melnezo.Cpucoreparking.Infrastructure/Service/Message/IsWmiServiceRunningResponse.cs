/*
 * Result with one flag, IsWmiServiceRunning, besides the shared success and error fields.
 */
namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class IsWmiServiceRunningResponse : BaseResponse
    {
        public IsWmiServiceRunningResponse()
        {
        }
        public bool IsWmiServiceRunning { get; set; }
    }
}
