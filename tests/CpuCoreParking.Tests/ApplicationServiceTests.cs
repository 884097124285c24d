/*
 * Checks that ApplicationService reports this machine's processor and that the client details
 * match what RegistryManager and the two VersionManager classes give.
 */
using Melnezo.Cpucoreparking.Infrastructure.Service;
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using System;
using Xunit;

namespace CpuCoreParking.Tests
{
    public class ApplicationServiceTests
    {
        [Fact]
        public void GetWorkstationDetails_ReportsTheProcessorCountAndName()
        {
            WorkstationDataResponse response = new ApplicationService().GetWorkstationDetails();

            Assert.True(response.IsSuccess, response.Message);
            // ProcessorCount is held as text, so the expected count is formatted before comparing.
            Assert.Equal(Environment.ProcessorCount.ToString(), response.WorkstationDetails.ProcessorCount);
            Assert.False(string.IsNullOrWhiteSpace(response.WorkstationDetails.ProcessorName));
        }

        [Fact]
        public void GetClientApplicationDetail_ReportsTheInstallIdThatSetRegistryDataWrote()
        {
            // Starting with no key means the install id compared below is the one this test's
            // SetRegistryData call wrote.
            RegistryManagerTests.DeleteApplicationKey();
            RegistryManager registryManager = new RegistryManager();
            registryManager.SetRegistryData();

            GetClientApplicationDetailResponse response = new ApplicationService().GetClientApplicationDetail();

            Assert.True(response.IsSuccess, response.Message);
            // The registry holds the install id as text, while the response holds a Guid, so the
            // text is parsed before comparing.
            Assert.Equal(new Guid(registryManager.GetApplicationInstallIdFromRegistry()), response.ApplicationDetail.ApplicationInstallId);
            Version testVersion = typeof(ApplicationServiceTests).Assembly.GetName().Version;
            Assert.Equal(testVersion.ToString().Replace(".", "d"), response.ApplicationDetail.ClientApplicationVersion);
            Assert.Equal(testVersion, new VersionManager().GetApplicationVersion());
            // The CpuCoreParking3 VersionManager gives its own assembly's version in its dotted
            // form.
            Assert.Equal(typeof(CpuCoreParking3.Infrastructure.Application.VersionManager).Assembly.GetName().Version.ToString(),
                new CpuCoreParking3.Infrastructure.Application.VersionManager().GetApplicationVersionString());
        }
    }
}
