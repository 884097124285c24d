/*
 * Checks and configures the Windows Management Instrumentation service (Winmgmt). Its state is
 * read through ServiceController, while its start type is changed through advapi32 calls:
 * ChangeServiceStartType opens the service control manager, then the service, calls
 * ChangeServiceConfig and closes both handles. Both public methods catch every exception and
 * report it through IsSuccess, Message and StrackTrace on their response objects instead of
 * throwing.
 */
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using System;
using System.ServiceProcess;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    public class ApplicationDependencyService
    {
        /// <summary>
        /// The numeric values match the Win32 service start types, because ChangeServiceConfig
        /// receives them cast straight to uint.
        /// </summary>
        private enum StartupTypeOptions : uint
        {
            BootStart = 0x00000000,
            SystemStart = 0x00000001,
            Automatic = 0x00000002,
            Manual = 0x00000003,
            Disabled = 0x00000004
        }

        /// <summary>
        /// SC_MANAGER_CONNECT is the only right needed on the manager to open a service; the
        /// service itself is opened with query and change-config rights, and SERVICE_NO_CHANGE
        /// tells ChangeServiceConfig to keep a setting as it is.
        /// </summary>
        private const uint SC_MANAGER_CONNECT = 0x00000001;
        private const uint SERVICE_QUERY_CONFIG = 0x00000001;
        private const uint SERVICE_CHANGE_CONFIG = 0x00000002;
        private const uint SERVICE_NO_CHANGE = 0xFFFFFFFF;

        [System.Runtime.InteropServices.DllImport("advapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern IntPtr OpenSCManager(string machineName, string databaseName, uint dwAccess);

        [System.Runtime.InteropServices.DllImport("advapi32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        private static extern IntPtr OpenService(IntPtr hSCManager, string lpServiceName, uint dwDesiredAccess);

        [System.Runtime.InteropServices.DllImport("advapi32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern bool ChangeServiceConfig(IntPtr hService, uint nServiceType, uint nStartType, uint nErrorControl,
                string lpBinaryPathName, string lpLoadOrderGroup, IntPtr lpdwTagId, [System.Runtime.InteropServices.In] char[] lpDependencies,
                string lpServiceStartName, string lpPassword, string lpDisplayName);

        [System.Runtime.InteropServices.DllImport("advapi32.dll")]
        private static extern int CloseServiceHandle(IntPtr hSCObject);

        /// <summary>
        /// Bound explicitly to the wide-character entry point; the caller supplies the buffer and
        /// its size, and pcbBytesNeeded reports how many bytes the requested info level needs.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "QueryServiceConfig2W", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool QueryServiceConfig2(
            IntPtr hService,
            uint dwInfoLevel,
            IntPtr buffer,
            uint cbBufSize,
            out uint pcbBytesNeeded);

        public ApplicationDependencyService() { }

        /// <summary>
        /// Check if wmi service is running.
        /// </summary>
        /// <returns>
        ///   <para>IsWmiServiceRunningResponse.IsWmiServiceRunning - True : if Wmi service is running.</para>
        /// </returns>
        public IsWmiServiceRunningResponse IsWmiServiceRunning()
        {
            IsWmiServiceRunningResponse response = new IsWmiServiceRunningResponse();

            try
            {
                // Reading Status throws when the service does not exist or cannot be queried,
                // which lands in the catch with IsSuccess false; any state other than Running,
                // including start or stop pending, reports false with IsSuccess true.
                using (ServiceController sc = new ServiceController("winmgmt"))
                {
                    if (sc.Status == ServiceControllerStatus.Running)
                    {
                        response.IsSuccess = true;
                        response.IsWmiServiceRunning = true;
                    }
                    else
                    {
                        response.IsSuccess = true;
                        response.IsWmiServiceRunning = false;
                    }
                }
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Message = ex.Message;
                response.StrackTrace = ex.StackTrace;
            }
            return response;
        }

        /// <summary>
        /// Start wmi service.
        /// </summary>
        public StartWmiServiceResponse StartWmiService()
        {
            StartWmiServiceResponse response = new StartWmiServiceResponse();
            try
            {
                // Only the start type is changed, to Automatic; the service control manager
                // matches names case-insensitively, so this addresses the same service as the
                // "winmgmt" query above.
                ChangeServiceStartType("Winmgmt", StartupTypeOptions.Automatic);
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

        /// <summary>
        /// Change service start type.
        /// </summary>
        ///<param name="serviceName">Service name to change.</param>      
        private void ChangeServiceStartType(string serviceName, StartupTypeOptions startType)
        {
            // Null machine and database names select the local machine's active services database.
            IntPtr scManHandle = OpenSCManager(null, null, SC_MANAGER_CONNECT);
            if (scManHandle == IntPtr.Zero)
            {
                throw new Exception("Failed to obtain a handle to the service control manager database.");
            }

            // OpenService returns zero when the service is missing or the process lacks the
            // requested rights; the manager handle is closed before throwing so it is not left
            // open.
            IntPtr serviceHandle = OpenService(scManHandle, serviceName, SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG);
            if (serviceHandle == IntPtr.Zero)
            {
                CloseServiceHandle(scManHandle);
                throw new Exception(String.Format("Failed to obtain a handle to service \"{0}\".", serviceName));
            }

            // Every setting except the start type is passed as SERVICE_NO_CHANGE or null, so
            // service type, error control, paths, dependencies, account and display name stay as
            // they were.
            if (!ChangeServiceConfig(serviceHandle,
                SERVICE_NO_CHANGE,
                (uint)startType,
                SERVICE_NO_CHANGE,
                null,
                null,
                IntPtr.Zero,
                null,
                null,
                null,
                null))
            {
                // CloseServiceHandle is imported without SetLastError, so the error read below is
                // still ChangeServiceConfig's.
                CloseServiceHandle(scManHandle);
                CloseServiceHandle(serviceHandle);
                throw new Exception(String.Format("Failed to update service configuration for service \"{0}\". ChangeServiceConfig returned error {1}.",
                        serviceName, System.Runtime.InteropServices.Marshal.GetLastWin32Error().ToString()));
            }

            // Each failure above closes what it had opened; here both handles are closed after the
            // configuration change.
            if (scManHandle != IntPtr.Zero)
            {
                CloseServiceHandle(scManHandle);
            }
            if (serviceHandle != IntPtr.Zero)
            {
                CloseServiceHandle(serviceHandle);
            }
        }
    }
}
