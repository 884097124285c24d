/*
 * Gathers facts about the machine and about this application, wrapping each result in a response
 * object whose IsSuccess and Message report failures instead of exceptions. Workstation details
 * come from Environment, the installed UI culture and ProcessorInformationProvider; application
 * details combine a fixed application id, the entry assembly's version and an install id read
 * through RegistryManager. Both helpers are created once in the constructor and reused by every
 * call.
 */
using System;
using System.Linq;
using System.Globalization;
using Processor.Management.Data;
using System.Diagnostics;
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using System.Reflection;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    public class ApplicationService
    {
        /// <summary>
        /// Fixed identifier returned as ApplicationDetail.ApplicationId on every call.
        /// </summary>
        private Guid _applicationId = new System.Guid("09AAE4F7-1CCE-401C-A8A9-78DFAA8DEA75");

        private ProcessorInformationProvider _processorInformationProvider;
        private RegistryManager _registryManager;

        public ApplicationService()
        {
            _processorInformationProvider = new ProcessorInformationProvider();
            _registryManager = new RegistryManager();
        }

        /// <summary>
        /// Read workstation details from system.
        /// </summary>
        /// <returns>
        ///   <para>WorkstationDataResponse.WorkstationDetails.OperationgSystemVersion - Get current operating system version.</para>
        ///   <para>WorkstationDataResponse.WorkstationDetails.ServicePack - Get current operating system service pack information.</para>
        ///   <para>WorkstationDataResponse.WorkstationDetails.OperingSystemVersionNumber - Get current operating system version number.</para>
        ///   <para>WorkstationDataResponse.WorkstationDetails.ProcessorCount - Get total number of processors running in workstation.</para>
        ///   <para>WorkstationDataResponse.WorkstationDetails.DotNetFrameworkInstalled - Get current dot net framework version installed.</para>
        ///   <para>WorkstationDataResponse.WorkstationDetails.Language - Get operating system UI display culture name.</para>
        ///   <para>WorkstationDataResponse.WorkstationDetails.ProcessorName - Get processor name.</para>
        /// </returns>
        public WorkstationDataResponse GetWorkstationDetails()
        {
            WorkstationDataResponse workstationDataResponse = new WorkstationDataResponse();

            try
            {
                // All values are stored as strings, for example a ProcessorCount of 8 becomes "8";
                // a failure at any step, including GetProcessorName, keeps the fields already set
                // and returns IsSuccess false.
                workstationDataResponse.WorkstationDetails.OperationgSystemVersion = Environment.OSVersion.ToString();
                workstationDataResponse.WorkstationDetails.ServicePack = Environment.OSVersion.ServicePack;
                workstationDataResponse.WorkstationDetails.OperingSystemVersionNumber = Environment.OSVersion.Version.ToString();
                workstationDataResponse.WorkstationDetails.ProcessorCount = Environment.ProcessorCount.ToString();
                // Environment.Version is the version of the running common language runtime, not a
                // list of installed frameworks.
                workstationDataResponse.WorkstationDetails.DotNetFrameworkInstalled = System.Environment.Version.ToString();
                // InstalledUICulture is the culture the operating system was installed with, not
                // the current user's UI culture.
                workstationDataResponse.WorkstationDetails.Language = CultureInfo.InstalledUICulture.DisplayName;
                workstationDataResponse.WorkstationDetails.ProcessorName = _processorInformationProvider.GetProcessorName();
                workstationDataResponse.IsSuccess = true;
            }
            catch (Exception ex)
            {
                workstationDataResponse.IsSuccess = false;
                workstationDataResponse.Message = ex.Message;
            }

            return workstationDataResponse;
        }

        public GetClientApplicationDetailResponse GetClientApplicationDetail()
        {
            GetClientApplicationDetailResponse response = new GetClientApplicationDetailResponse();

            try
            {
                response.ApplicationDetail.ApplicationId = _applicationId;
                response.ApplicationDetail.ClientApplicationVersion = GetApplicationVersionString().Replace(".", "d");
                // RegistryManager returns a fixed fallback GUID rather than throwing when the
                // install id cannot be read.
                response.ApplicationDetail.ApplicationInstallId = _registryManager.GetApplicationInstallIdFromRegistryAsGuid();
                response.IsSuccess = true;

                return response;
            }
            catch (Exception ex)
            {
                response.IsSuccess = false;
                response.Message = ex.Message;
                response.StrackTrace = ex.StackTrace;
            }
            return response;
        }

        public string GetApplicationVersionString()
        {
            // GetEntryAssembly is the process's starting executable, so this is the host
            // application's version rather than this library's; it is null when the process was
            // started from unmanaged code.
            return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }

        public Version GetApplicationVersion()
        {
            return Assembly.GetEntryAssembly().GetName().Version;
        }
    }
}
