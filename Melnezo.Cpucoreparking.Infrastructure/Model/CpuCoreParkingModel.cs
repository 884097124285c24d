/*
 * Enums whose member names become strings through ToString and serve as keys. The keys are
 * appSettings names and registry value names, and the update-check type is also sent as a number
 * in update URLs.
 */
using System;

namespace Melnezo.Cpucoreparking.Infrastructure.Model
{
    public enum SettingName
    {
        CheckForUpdateOnStartup = 0,
        CpuGraphWidth = 1,
        CpuGraphHeight = 2,
        CpuGraphUseDefault = 3,
        UpdateServiceBaseUrl = 4
    }

    public enum ApplicationRegistryKeyName
    {
        Version = 0,
        Installid = 1,
        CpuCoreParkingManager = 2
    }

    public enum UpdateCheckType
    {
        Manual = 0,
        Authomatic = 1
    }

    
}
