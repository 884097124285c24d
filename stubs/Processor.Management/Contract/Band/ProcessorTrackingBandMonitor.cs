// Stand-in for Windows' processor power management: the low, medium and high core bands, the
// delays between them and the average-usage request.
using Processor.Management.Contract;
using Processor.Management.Messages.Band;
using System;

namespace Processor.Management.Contract.Band
{
    /// <summary>
    /// Setters stage values on this instance; Commit checks that no band starts above its end, then
    /// applies them to the machine's settings, which the getters read.
    /// </summary>
    public class ProcessorTrackingBandMonitor
    {
        private readonly PowerSettingStore _store = new PowerSettingStore();

        public ProcessorTrackingBandMonitor()
        {
        }

        public void SetLowCoreMinimumValue(uint value)
        {
            _store.Stage("LowCoreMinimum", value);
        }

        public void SetLowCoreMaximumValue(uint value)
        {
            _store.Stage("LowCoreMaximum", value);
        }

        public void SetMediumCoreMinimumValue(uint value)
        {
            _store.Stage("MediumCoreMinimum", value);
        }

        public void SetMediumCoreMaximumValue(uint value)
        {
            _store.Stage("MediumCoreMaximum", value);
        }

        public void SetHighCoreMinimumValue(uint value)
        {
            _store.Stage("HighCoreMinimum", value);
        }

        public void SetHighCoreMaximumValue(uint value)
        {
            _store.Stage("HighCoreMaximum", value);
        }

        public void SetLowToMediumDelayInMilliseconds(uint value)
        {
            _store.Stage("LowToMediumDelay", value);
        }

        public void SetMediumToHighDelayInMilliseconds(uint value)
        {
            _store.Stage("MediumToHighDelay", value);
        }

        public void SetMediumToLowDelayInMilliseconds(uint value)
        {
            _store.Stage("MediumToLowDelay", value);
        }

        public void SetHighToMediumDelayInMilliseconds(uint value)
        {
            _store.Stage("HighToMediumDelay", value);
        }

        public void SetAverageProcessorUsageRequest(TrackedRequest request)
        {
            _store.Stage("AverageProcessorUsageRequest", request);
        }

        public void SetManagementOwner(ManagementOwner owner)
        {
            _store.Stage("TrackingManagementOwner", owner);
        }

        public void Commit()
        {
            CheckBandOrder("LowCore");
            CheckBandOrder("MediumCore");
            CheckBandOrder("HighCore");
            _store.Commit();
        }

        public uint GetLowCoreMinimumValue()
        {
            return _store.Get<uint>("LowCoreMinimum");
        }

        public uint GetLowCoreMaximumValue()
        {
            return _store.Get<uint>("LowCoreMaximum");
        }

        public uint GetMediumCoreMinimumValue()
        {
            return _store.Get<uint>("MediumCoreMinimum");
        }

        public uint GetMediumCoreMaximumValue()
        {
            return _store.Get<uint>("MediumCoreMaximum");
        }

        public uint GetHighCoreMinimumValue()
        {
            return _store.Get<uint>("HighCoreMinimum");
        }

        public uint GetHighCoreMaximumValue()
        {
            return _store.Get<uint>("HighCoreMaximum");
        }

        public uint GetLowToMediumDelayInMilliseconds()
        {
            return _store.Get<uint>("LowToMediumDelay");
        }

        public uint GetMediumToHighDelayInMilliseconds()
        {
            return _store.Get<uint>("MediumToHighDelay");
        }

        public uint GetMediumToLowDelayInMilliseconds()
        {
            return _store.Get<uint>("MediumToLowDelay");
        }

        public uint GetHighToMediumDelayInMilliseconds()
        {
            return _store.Get<uint>("HighToMediumDelay");
        }

        public TrackedRequest GetAverageProcessorUsageRequest()
        {
            return _store.Get<TrackedRequest>("AverageProcessorUsageRequest");
        }

        private void CheckBandOrder(string band)
        {
            uint start = _store.GetPending<uint>(band + "Minimum");
            uint end = _store.GetPending<uint>(band + "Maximum");
            if (start > end)
            {
                throw new InvalidOperationException(string.Format("The {0} band starts at {1}, above its end {2}.", band, start, end));
            }
        }
    }
}
