/*
 * Runs the application's start-up steps once against the real services and prints each result to
 * the console. The registry is written first because the client details read next report the
 * install id it stores, and that id is reused for the update check. Core parking is set from the
 * saved settings and then read back, so the printed ranges show the values in force even when the
 * set call failed. The update check runs only when the second settings class, in the
 * CpuCoreParking3 namespace, enables it.
 */
using Melnezo.Cpucoreparking.Infrastructure.Model;
using Melnezo.Cpucoreparking.Infrastructure.Service;
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using System;

namespace CoreParkingExample
{
    /// <summary>
    /// Stores the install id and version, reports the client and the workstation, applies the core
    /// parking settings and, when the config asks for it, checks for an update.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            // Must run before GetClientApplicationDetail, which reports the install id this call
            // writes.
            new RegistryManager().SetRegistryData();
            Console.WriteLine("Registry data set under HKEY_CURRENT_USER\\{0}", WindowsConstants.REGISTRY_KEY_CPUCOREPARKING);

            ApplicationService applicationService = new ApplicationService();
            GetClientApplicationDetailResponse client = applicationService.GetClientApplicationDetail();
            Console.WriteLine("Install id: {0}, version: {1}", client.ApplicationDetail.ApplicationInstallId, client.ApplicationDetail.ClientApplicationVersion);
            Workstation workstation = applicationService.GetWorkstationDetails().WorkstationDetails;
            Console.WriteLine("Processor: {0}, {1} logical processors, {2}", workstation.ProcessorName, workstation.ProcessorCount, workstation.OperationgSystemVersion);

            AppSettingsManager settings = new AppSettingsManager();
            ProcessorService processorService = new ProcessorService();
            // The three maxima come first, then the three minima, each in the order core parking,
            // frequency scaling, turbo boost. A value above 100 fails the whole call and applies
            // none of its values.
            SetCoreParkingResponse setCoreParking = processorService.SetCoreParking(settings.CpuCoreParkingIndexMax, settings.CpuFrequencyScalingIndexMax, settings.CpuTurboBoostIndexMax,
                settings.CpuCoreParkingIndexMin, settings.CpuFrequencyScalingIndexMin, settings.CpuTurboBoostIndexMin);
            Console.WriteLine("Core parking set: {0}", setCoreParking.IsSuccess ? "yes" : setCoreParking.Message);
            GetCoreParkingResponse coreParking = processorService.GetCoreParking();
            // Each pair prints as minimum-maximum, the reverse of SetCoreParking's argument order.
            Console.WriteLine("Core parking {0}-{1}, frequency scaling {2}-{3}, turbo boost {4}-{5}",
                coreParking.CoreParkingIndexMin, coreParking.CoreParkingIndexMax, coreParking.FrequencyScalingIndexMin, coreParking.FrequencyScalingIndexMax,
                coreParking.TurboBoostIndexMin, coreParking.TurboBoostIndexMax);

            if (new CpuCoreParking3.Infrastructure.Application.AppSettingsManager().CheckForUpdateOnAppStartup())
            {
                IsUpdateAvailableResponse update = new UpdateManager().IsUpdateAvailable(client.ApplicationDetail.ApplicationInstallId, applicationService.GetApplicationVersion(),
                    UpdateCheckType.Authomatic, settings.StartAppOnSystemStartup);
                // Details is read only when IsSuccess is true; a failed check prints only its
                // Message.
                Console.WriteLine(update.IsSuccess
                    ? string.Format("Update available: {0}, the service's version is {1}", update.IsUpdateAvailable ? "yes" : "no", update.Details.ApplicationVersion)
                    : "Update check failed: " + update.Message);
            }
        }
    }
}
