/*
 * Plain data holder pairing two native pointer values and a GUID with a success flag and message
 * text.
 */
using System;

namespace CpuCoreParking.Infrastructure.Power
{
    public class ProcessorPowerSettingResponse
    {
        public IntPtr PowerSetting { get; set; }
        public Guid PowerSettingGuid { get; set; }
        public IntPtr PowerSettingSubGroup { get; set; }
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
