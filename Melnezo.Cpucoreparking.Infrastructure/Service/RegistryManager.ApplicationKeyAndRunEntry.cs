/*
 * Keeps per-user registry state under HKEY_CURRENT_USER: an application key that holds an install
 * id and a version, and a value in the Run key that starts the program at logon. Value names come
 * from ApplicationRegistryKeyName member names through ToString. SetRegistryData maintains the
 * application key. It writes an install id only when the key is missing and rewrites the version
 * every time, so later reads find both values.
 */
using Melnezo.Cpucoreparking.Infrastructure.Model;
using Microsoft.Win32;
using System;
using System.Reflection;
namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    public partial class RegistryManager
    {
        /// <summary>
        /// Subkey path under HKEY_CURRENT_USER for the application's own values.
        /// </summary>
        private string _applicationKey = WindowsConstants.REGISTRY_KEY_CPUCOREPARKING;
        /// <summary>
        /// Per-user Run key. Windows starts each command listed here when the user logs on.
        /// </summary>
        private string _appCurrUserRunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// OpenSubKey returns null for a missing key, and a using block over null is allowed, so
        /// this only tests whether the key is present.
        /// </summary>
        public bool ApplicationRegistryKeyExists()
        {
            using (RegistryKey localKey = Registry.CurrentUser.OpenSubKey(_applicationKey))
            {
                if (localKey != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Checks one named value under a key. A missing key and a missing value both give false.
        /// </summary>
        private bool RegistryValueExists(string registryKey, ApplicationRegistryKeyName keyName)
        {
            using (RegistryKey localKey = Registry.CurrentUser.OpenSubKey(registryKey))
            {
                if (localKey == null)
                {
                    return false;
                }
                var keyValue = localKey.GetValue(keyName.ToString());
                if (keyValue != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool ApplicationRunKeyExists()
        {
            return RegistryValueExists(_appCurrUserRunKey, Model.ApplicationRegistryKeyName.CpuCoreParkingManager);
        }

        /// <summary>
        /// Each call stores a new Guid and replaces any earlier id. This is why SetRegistryData
        /// calls it only when the key did not exist yet. SetValue stores the Guid as its string
        /// form.
        /// </summary>
        public void SetApplicationInstallIdToRegistry()
        {
            using (RegistryKey appKey = Registry.CurrentUser.CreateSubKey(this._applicationKey))
            {
                appKey.SetValue(ApplicationRegistryKeyName.Installid.ToString(), Guid.NewGuid());
            }
        }

        public void SetApplicationVersionToRegistry()
        {
            using (RegistryKey appKey = Registry.CurrentUser.CreateSubKey(this._applicationKey))
            {
                // The entry assembly's version is stored as its string form, such as 1.2.3.4.
                appKey.SetValue(ApplicationRegistryKeyName.Version.ToString(), Assembly.GetEntryAssembly().GetName().Version);
            }
        }

        /// <summary>
        /// Returns null only when the whole key is missing. When the key exists, the Version value
        /// has to be present, which SetRegistryData arranges.
        /// </summary>
        public string GetApplicationVersionFromRegistry()
        {
            using (RegistryKey localKey = Registry.CurrentUser.OpenSubKey(_applicationKey))
            {
                if (localKey != null)
                {
                    return localKey.GetValue(ApplicationRegistryKeyName.Version.ToString()).ToString();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Same rule as the version read: null only for a missing key. The install id value is
        /// written together with the key on first run.
        /// </summary>
        public string GetApplicationInstallIdFromRegistry()
        {
            using (RegistryKey localKey = Registry.CurrentUser.OpenSubKey(_applicationKey))
            {
                if (localKey != null)
                {
                    return localKey.GetValue(ApplicationRegistryKeyName.Installid.ToString()).ToString();
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// On a first run no key exists, so a new install id and the version are both written. On
        /// later runs the key exists, so only the version is rewritten and the install id stays the
        /// same.
        /// </summary>
        public void SetRegistryData()
        {
            if (ApplicationRegistryKeyExists() == false)
            {
                this.SetApplicationInstallIdToRegistry();
                this.SetApplicationVersionToRegistry();
            }
            else
            {
                this.SetApplicationVersionToRegistry();
            }
        }

        /// <summary>
        /// Per-user Run entry: an executable path, plus a space and the parameter when one is
        /// given; false removes the entry, if there is one.
        /// </summary>
        public void SetStartApplicationOnStartupValue(bool value, string executablePath, string parameter)
        {
            if (value)
            {
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(this._appCurrUserRunKey, true))
                {
                    // With path app.exe and parameter /min, the stored command is "app.exe /min".
                    // A null or empty parameter stores the path alone.
                    if (parameter != null && parameter != string.Empty)
                    {
                        regKey.SetValue(ApplicationRegistryKeyName.CpuCoreParkingManager.ToString(), string.Format("{0} {1}", executablePath, parameter));
                    }
                    else
                    {
                        regKey.SetValue(ApplicationRegistryKeyName.CpuCoreParkingManager.ToString(), executablePath);
                    }
                }
            }
            else
            {
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(this._appCurrUserRunKey, true))
                {
                    // A value that is not present is left as it is, so disabling when autostart was
                    // never set does nothing.
                    regKey.DeleteValue(ApplicationRegistryKeyName.CpuCoreParkingManager.ToString(), false);
                }
            }
        }

        /// <summary>
        /// Behaves like the three-argument overload with no parameter: it stores the path alone, or
        /// removes the value if there is one.
        /// </summary>
        public void SetStartApplicationOnStartupValue(bool value, string executablePath)
        {
            if (value)
            {
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(this._appCurrUserRunKey, true))
                {
                    regKey.SetValue(ApplicationRegistryKeyName.CpuCoreParkingManager.ToString(), executablePath);
                }
            }
            else
            {
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(this._appCurrUserRunKey, true))
                {
                    regKey.DeleteValue(ApplicationRegistryKeyName.CpuCoreParkingManager.ToString(), false);
                }
            }
        }
    }
}
