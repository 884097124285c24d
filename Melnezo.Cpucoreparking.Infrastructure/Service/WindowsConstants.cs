using Melnezo.Cpucoreparking.Infrastructure.Model;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    /// <summary>
    /// Registry names under HKEY_CURRENT_USER: the application's key, given as its full path from
    /// that root, the path it is created under, and the value holding the install id.
    /// </summary>
    public static class WindowsConstants
    {
        /// <summary>
        /// Empty: HKEY_CURRENT_USER itself, under which the key is created by its full path.
        /// </summary>
        public const string REGISTRY_PATH = "";
        public const string REGISTRY_KEY_CPUCOREPARKING = @"Software\CpuCoreParkingManager";
        public const string REGISTRY_KEY_INSTALLID = nameof(ApplicationRegistryKeyName.Installid);
    }
}
