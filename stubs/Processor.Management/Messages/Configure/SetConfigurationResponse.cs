// Stand-in for Windows' processor power management: the answer to a configuration change.
using Processor.Management.Messages;
using System;

namespace Processor.Management.Messages.Configure
{
    /// <summary>
    /// Identifies a configuration change, its status and when its processing started and ended.
    /// </summary>
    public class SetConfigurationResponse
    {
        public string ProcMgmtTransactionId { get; set; }
        public ProcessorMessageStatus Status { get; set; }
        public DateTime MessageProcessingStartedTimeUtc { get; set; }
        public DateTime MessageProcessingCompletedTimeUtc { get; set; }
    }
}
