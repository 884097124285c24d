// Stand-in for Windows' processor power management: the tracking provider, which its callers only
// create.
namespace Processor.Management.Contract.Tracking
{
    /// <summary>
    /// Provides processor tracking.
    /// </summary>
    public class ProcessorTrackingProvider
    {
        public ProcessorTrackingProvider()
        {
        }
    }
}
