namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    /// <summary>
    /// Result of reading the processor tracking values, which the caller receives as out
    /// parameters.
    /// </summary>
    public class GetProcessorTrackingResponse : BaseResponse
    {
        public GetProcessorTrackingResponse()
        {
        }
    }
}
