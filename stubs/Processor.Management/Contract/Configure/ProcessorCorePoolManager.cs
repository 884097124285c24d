// Stand-in for Windows' processor power management: the core parking, frequency scaling and turbo
// boost pooling values.
using Processor.Management.Contract;
using System;

namespace Processor.Management.Contract.Configure
{
    /// <summary>
    /// Setters stage percentages on this instance; Commit applies them to the machine's settings,
    /// which the getters read.
    /// </summary>
    public class ProcessorCorePoolManager
    {
        private readonly PowerSettingStore _store = new PowerSettingStore();

        public ProcessorCorePoolManager()
        {
        }

        public void SetCoreParkPoolingMinimumValue(uint value)
        {
            StagePercentage("CoreParkPoolingMinimum", value);
        }

        public void SetFrequencyScalingPoolingMinimumValue(uint value)
        {
            StagePercentage("FrequencyScalingPoolingMinimum", value);
        }

        public void SetTurboBoostPoolingMinimumValue(uint value)
        {
            StagePercentage("TurboBoostPoolingMinimum", value);
        }

        public void SetCoreParkPoolingMaximumValue(uint value)
        {
            StagePercentage("CoreParkPoolingMaximum", value);
        }

        public void SetFrequencyScalingPoolingMaximumValue(uint value)
        {
            StagePercentage("FrequencyScalingPoolingMaximum", value);
        }

        public void SetTurboBoostPoolingMaximumValue(uint value)
        {
            StagePercentage("TurboBoostPoolingMaximum", value);
        }

        public void SetManagementOwner(ManagementOwner owner)
        {
            _store.Stage("CorePoolManagementOwner", owner);
        }

        public void Commit()
        {
            _store.Commit();
        }

        public uint GetCoreParkPoolingMinimumValue()
        {
            return _store.Get<uint>("CoreParkPoolingMinimum");
        }

        public uint GetFrequencyScalingPoolingMinimumValue()
        {
            return _store.Get<uint>("FrequencyScalingPoolingMinimum");
        }

        public uint GetTurboBoostPoolingMinimumValue()
        {
            return _store.Get<uint>("TurboBoostPoolingMinimum");
        }

        public uint GetCoreParkPoolingMaximumValue()
        {
            return _store.Get<uint>("CoreParkPoolingMaximum");
        }

        public uint GetFrequencyScalingPoolingMaximumValue()
        {
            return _store.Get<uint>("FrequencyScalingPoolingMaximum");
        }

        public uint GetTurboBoostPoolingMaximumValue()
        {
            return _store.Get<uint>("TurboBoostPoolingMaximum");
        }

        private void StagePercentage(string name, uint value)
        {
            if (value > 100)
            {
                throw new ArgumentOutOfRangeException(name, value, "A pooling value is a percentage from 0 to 100.");
            }
            _store.Stage(name, value);
        }
    }
}
