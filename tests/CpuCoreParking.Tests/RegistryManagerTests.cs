/*
 * Exercises the registry-backed install id, application version and startup Run entry against the
 * real current-user hive. It covers both the RegistryManager in the service namespace and the one
 * under CpuCoreParking3. The install-id tests first delete the application key so they start from
 * an absent key, then write and read back through the same manager instance.
 */
using Melnezo.Cpucoreparking.Infrastructure.Service;
using Microsoft.Win32;
using System;
using Xunit;

// The tests share the current user's registry and settings, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CpuCoreParking.Tests
{
    public class RegistryManagerTests
    {
        private const string RunKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

        /// <summary>
        /// Removes the whole application subtree; passing false makes a missing key a no-op instead
        /// of an exception, so it can run before every test.
        /// </summary>
        internal static void DeleteApplicationKey()
        {
            Registry.CurrentUser.DeleteSubKeyTree(WindowsConstants.REGISTRY_KEY_CPUCOREPARKING, false);
        }

        [Fact]
        public void SetApplicationInstallIdToRegistry_CreatesTheKey_AndBothReadersSeeTheId()
        {
            DeleteApplicationKey();
            RegistryManager registryManager = new RegistryManager();
            // With no key present, the Guid reader is expected to return this fixed non-empty Guid
            // rather than throw.
            Assert.Equal(new Guid("403794be-5671-4bd4-b8a5-c1a368d8fa45"), registryManager.GetApplicationInstallIdFromRegistryAsGuid());

            Guid installId = Guid.NewGuid();
            Assert.True(registryManager.SetApplicationInstallIdToRegistry(installId.ToString()).IsSuccess);

            // The string and Guid readers must agree on the value just written, so the stored text
            // has to round-trip through Guid parsing.
            Assert.Equal(installId.ToString(), registryManager.GetApplicationInstallIdFromRegistryAsString());
            Assert.Equal(installId, registryManager.GetApplicationInstallIdFromRegistryAsGuid());
        }

        [Fact]
        public void SetRegistryData_KeepsTheInstallIdAndRefreshesTheVersion()
        {
            DeleteApplicationKey();
            RegistryManager registryManager = new RegistryManager();
            // The first call on an empty key creates an install id; capturing it lets the second
            // call prove the id is kept rather than regenerated.
            registryManager.SetRegistryData();
            string installId = registryManager.GetApplicationInstallIdFromRegistry();

            registryManager.SetRegistryData();

            Assert.Equal(installId, registryManager.GetApplicationInstallIdFromRegistry());
            // The expected version is taken from the test assembly's own version.
            Assert.Equal(typeof(RegistryManagerTests).Assembly.GetName().Version.ToString(), registryManager.GetApplicationVersionFromRegistry());
        }

        [Fact]
        public void CpuCoreParking3SetRegistryData_KeepsTheInstallIdAndRefreshesTheVersion()
        {
            DeleteApplicationKey();
            // Same check for the CpuCoreParking3 manager, whose expected version comes from that
            // manager's assembly.
            CpuCoreParking3.Infrastructure.Registry.RegistryManager registryManager = new CpuCoreParking3.Infrastructure.Registry.RegistryManager();
            registryManager.SetRegistryData();
            string installId = registryManager.GetApplicationInstallIdFromRegistry();

            registryManager.SetRegistryData();

            Assert.Equal(installId, registryManager.GetApplicationInstallIdFromRegistry());
            Assert.Equal(typeof(CpuCoreParking3.Infrastructure.Registry.RegistryManager).Assembly.GetName().Version.ToString(), registryManager.GetApplicationVersionFromRegistry());
        }

        [Fact]
        public void SetStartApplicationOnStartupValue_WritesAndRemovesTheRunEntry()
        {
            // Windows always has the Run key; Mono's registry starts without it.
            Registry.CurrentUser.CreateSubKey(RunKey).Close();
            RegistryManager registryManager = new RegistryManager();

            // Enabling stores the path and arguments joined by one space under the value name
            // CpuCoreParkingManager, as the next assertions check.
            registryManager.SetStartApplicationOnStartupValue(true, "/opt/cpucoreparking/app.exe", "-minimized");
            Assert.True(registryManager.ApplicationRunKeyExists());
            using (RegistryKey runKey = Registry.CurrentUser.OpenSubKey(RunKey))
            {
                Assert.Equal("/opt/cpucoreparking/app.exe -minimized", runKey.GetValue("CpuCoreParkingManager"));
            }

            // Disabling deletes the value, so ApplicationRunKeyExists must then report false.
            registryManager.SetStartApplicationOnStartupValue(false, "/opt/cpucoreparking/app.exe");
            Assert.False(registryManager.ApplicationRunKeyExists());

            // Disabling when there is no entry leaves nothing to remove, in either form.
            registryManager.SetStartApplicationOnStartupValue(false, "/opt/cpucoreparking/app.exe", null);
            // A second disable with nothing left must not throw and must leave the entry absent.
            registryManager.SetStartApplicationOnStartupValue(false, "/opt/cpucoreparking/app.exe");
            Assert.False(registryManager.ApplicationRunKeyExists());
        }
    }
}
