// Stand-in for Windows' processor power management: the answer to a tracking configuration change.
using Processor.Management.Messages.Configure;

namespace Processor.Management.Messages.Tracking
{
    /// <summary>
    /// The answer to a change of the tracking bands, delays and average-usage request.
    /// </summary>
    public class ProcessorTrackingSetConfigurationResponse : SetConfigurationResponse
    {
    }
}
