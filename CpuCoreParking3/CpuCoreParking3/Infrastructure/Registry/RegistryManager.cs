/*
 * Keeps an install id and the application version under a fixed key in the current user's registry
 * hive. SetRegistryData is the entry point. When the key is missing it creates the key with a new
 * random install id and the version. When the key exists it only rewrites the version, so the
 * install id stays the same across runs and upgrades. The getters return null when the key is
 * absent.
 */
using Microsoft.Win32;
using System.Reflection;


namespace CpuCoreParking3.Infrastructure.Registry
{
    /// <summary>
    /// Member names become the registry value names through ToString, so renaming a member changes
    /// which value is read or written.
    /// </summary>
    public enum ApplicationRegistryKeyName
    {
        Version,
        Installid,
    }
    
    public class RegistryManager
    { 
        string _applicationKey = @"Software\CpuCoreParkingManager";

        public bool ApplicationRegistryKeyExists()
        {
            using (RegistryKey appKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_applicationKey))
            {
                if (appKey == null)
                {
                    return false;
                }
                return true;
            }
        }

        public void SetApplicationInstallIdToRegistry()
        {
            using (RegistryKey appKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_applicationKey))
            {
                // CreateSubKey opens the key or creates it; the Guid is stored as its string form,
                // which GetApplicationInstallIdFromRegistry reads back as text.
                appKey.SetValue(ApplicationRegistryKeyName.Installid.ToString(), System.Guid.NewGuid());
            }
        }

        public void SetApplicationVersionToRegistry()
        {
            using (RegistryKey appKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(_applicationKey))
            {
                appKey.SetValue(ApplicationRegistryKeyName.Version.ToString(), System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
            }
        }

        public string GetApplicationVersionFromRegistry()
        {
            using (RegistryKey appKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_applicationKey))
            {
                if (appKey != null)
                {
                    return appKey.GetValue(ApplicationRegistryKeyName.Version.ToString()).ToString();
                }
                return null;
            }
        }

        public string GetApplicationInstallIdFromRegistry()
        {
            using (RegistryKey appKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(_applicationKey))
            {
                if (appKey != null)
                {
                    return appKey.GetValue(ApplicationRegistryKeyName.Installid.ToString()).ToString();
                }
                return null;
            }
        }

        public void SetRegistryData()
        {
            // A new install id is made only when the key is missing; every other run just
            // refreshes the stored version.
            if (!ApplicationRegistryKeyExists())
            {
                SetApplicationInstallIdToRegistry();
                SetApplicationVersionToRegistry();
            }
            else
            {
                SetApplicationVersionToRegistry();
            }  
        }
    }
}
