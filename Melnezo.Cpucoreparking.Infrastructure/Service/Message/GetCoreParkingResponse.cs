namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    /// <summary>
    /// The core parking, frequency scaling and turbo boost indices in force.
    /// </summary>
    public class GetCoreParkingResponse : BaseResponse
    {
        public uint CoreParkingIndexMax { get; set; }
        public uint FrequencyScalingIndexMax { get; set; }
        public uint TurboBoostIndexMax { get; set; }
        public uint CoreParkingIndexMin { get; set; }
        public uint FrequencyScalingIndexMin { get; set; }
        public uint TurboBoostIndexMin { get; set; }
        public GetCoreParkingResponse()
        {
        }
    }
}
