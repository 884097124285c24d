using Processor.Management.Messages.Tracking;

namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    /// <summary>
    /// Result of a processor tracking change; ProcessorBandResponseTrackingResponse is set only when
    /// the change was committed.
    /// </summary>
    public class SetProcessorTrackingResponse : BaseResponse
    {
        public ProcessorTrackingSetConfigurationResponse ProcessorBandResponseTrackingResponse { get; set; }
        public SetProcessorTrackingResponse()
        {
        }
    }
}
