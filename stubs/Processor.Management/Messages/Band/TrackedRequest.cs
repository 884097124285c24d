// Stand-in for Windows' processor power management: a request for average processor usage.
namespace Processor.Management.Messages.Band
{
    /// <summary>
    /// A request for average processor usage, applied with the tracking bands.
    /// </summary>
    public class TrackedRequest
    {
        public TrackedRequest()
        {
        }
    }
}
