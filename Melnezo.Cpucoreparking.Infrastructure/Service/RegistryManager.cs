/*
 * Reads and writes the application's install id as a string value under a key in the current
 * user's registry hive, with key and value names taken from WindowsConstants. The two readers
 * handle failure differently: the string reader wraps errors in a new exception, while the Guid
 * reader substitutes a fixed GUID. The writer creates the key when needed and reports errors
 * through its response.
 */
using System;
using System.Security.AccessControl;
using Microsoft.Win32;
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using System.Diagnostics;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    public partial class RegistryManager
    {
        public RegistryManager() { }

        public String GetApplicationInstallIdFromRegistryAsString()
        {
            String installKeyValue = String.Empty;

            try
            {
                // Write access is requested, so the open throws if it is denied. A missing key
                // returns String.Empty, an existing key without the value returns null, and a
                // non-string value fails the cast and is rethrown wrapped.
                using (RegistryKey cpuCoreParkingRegistryKey = Registry.CurrentUser.OpenSubKey(WindowsConstants.REGISTRY_KEY_CPUCOREPARKING, true))
                {
                    if (cpuCoreParkingRegistryKey != null)
                    {
                        installKeyValue = (String)cpuCoreParkingRegistryKey.GetValue(WindowsConstants.REGISTRY_KEY_INSTALLID);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Exception occurred :- " + ex.Message);
            }

            return installKeyValue;
        }

        public Guid GetApplicationInstallIdFromRegistryAsGuid()
        {
            Guid installKeyGuid;
            try
            {
                using (RegistryKey cpuCoreParkingRegistryKey = Registry.CurrentUser.OpenSubKey(WindowsConstants.REGISTRY_KEY_CPUCOREPARKING, true))
                {
                    if (cpuCoreParkingRegistryKey != null)
                    {
                        // A missing value gives a null string and a malformed one a bad format,
                        // both of which make the Guid constructor throw, so every read failure
                        // ends in the same fallback GUID as a missing key.
                        installKeyGuid = new Guid((String)cpuCoreParkingRegistryKey.GetValue(WindowsConstants.REGISTRY_KEY_INSTALLID));
                    }
                    else
                    {
                        installKeyGuid = new Guid("403794be-5671-4bd4-b8a5-c1a368d8fa45");
                    }
                }
            }
            catch (Exception)
            {
               return new Guid("403794be-5671-4bd4-b8a5-c1a368d8fa45");
            }

            return installKeyGuid;
        }

        public SetRegistryKeyResponse SetApplicationInstallIdToRegistry(String guidValue)
        {
            SetRegistryKeyResponse response = new SetRegistryKeyResponse();
            response.IsSuccess = false;
            response.Message = String.Empty;

            try
            {
                using (RegistryKey cpuCoreParkingRegistryKey = Registry.CurrentUser.OpenSubKey(WindowsConstants.REGISTRY_PATH, true))
                {
                    // When no value with the key's name is found on REGISTRY_PATH, CreateSubKey
                    // creates the subkey, or opens it if present, and the handle is closed at
                    // once.
                    if ((cpuCoreParkingRegistryKey.GetValue(WindowsConstants.REGISTRY_KEY_CPUCOREPARKING)) == null)
                    {
                        RegistrySecurity securityReg = new RegistrySecurity();
                        cpuCoreParkingRegistryKey.CreateSubKey(WindowsConstants.REGISTRY_KEY_CPUCOREPARKING, RegistryKeyPermissionCheck.ReadWriteSubTree, securityReg).Close();
                    }
                }
                using (RegistryKey cpuCoreParkingRegistryKey = Registry.CurrentUser.OpenSubKey(WindowsConstants.REGISTRY_KEY_CPUCOREPARKING, true))
                {
                    // The value is rewritten on every call, replacing any earlier install id.
                    cpuCoreParkingRegistryKey.SetValue(WindowsConstants.REGISTRY_KEY_INSTALLID, guidValue);
                }
                
                response.IsSuccess = true;
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Message = ex.Message;
                response.StrackTrace = ex.StackTrace;
            }
            return response;
        }
    }
}
