// Stand-in for Windows' processor power management: the status of a configuration message.
namespace Processor.Management.Messages
{
    /// <summary>
    /// Outcome of a configuration message.
    /// </summary>
    public enum ProcessorMessageStatus
    {
        Success
    }
}
