using Processor.Management.Messages.Configure;

namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    /// <summary>
    /// Result of a core parking change; PoolingResponse is set only when the change was committed.
    /// </summary>
    public class SetCoreParkingResponse : BaseResponse
    {
        public SetConfigurationResponse PoolingResponse { get; set; }
        public SetCoreParkingResponse()
        {
        }
    }
}
