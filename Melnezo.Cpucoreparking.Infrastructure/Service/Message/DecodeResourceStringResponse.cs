/*
 * Result carrying one resource string alongside the shared success and error fields.
 */
namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class DecodeResourceStringResponse : BaseResponse
    {
        public string ResourceValue { get; set; }
        public DecodeResourceStringResponse()
        {

        }
    }
}
