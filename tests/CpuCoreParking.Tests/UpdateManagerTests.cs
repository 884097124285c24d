/*
 * Checks UpdateManager's version comparison against a local UpdateWebService that advertises a
 * chosen latest version at the configured base URL. Each test wraps the service in a using block
 * so it is disposed when the case ends. With no service started, the call must fail with a
 * message. The last test repeats the check through the CpuCoreParking3 manager, which takes the
 * current version as a string.
 */
using Melnezo.Cpucoreparking.Infrastructure.Model;
using Melnezo.Cpucoreparking.Infrastructure.Service;
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using System;
using System.Configuration;
using UpdateService;
using Xunit;

namespace CpuCoreParking.Tests
{
    public class UpdateManagerTests
    {
        /// <summary>
        /// Read from the test project's app settings; StartService appends the trailing slash.
        /// </summary>
        internal static readonly string BaseUrl = ConfigurationManager.AppSettings["UpdateServiceBaseUrl"];

        internal static UpdateWebService StartService(string latestVersion)
        {
            UpdateWebService service = new UpdateWebService(BaseUrl + "/", latestVersion, "2026-12-01", "http://127.0.0.1/download", "Download");
            service.Start();
            return service;
        }

        [Theory]
        [InlineData("2.0.0.0", true, true)]
        [InlineData("1.5", true, false)]
        [InlineData("two", false, false)]
        public void IsUpdateAvailable_ComparesTheServerVersion(string serverVersion, bool isSuccess, bool isUpdateAvailable)
        {
            using (StartService(serverVersion))
            {
                IsUpdateAvailableResponse response = new UpdateManager().IsUpdateAvailable(Guid.NewGuid(), new Version(1, 5), UpdateCheckType.Authomatic, true);

                Assert.Equal(isSuccess, response.IsSuccess);
                Assert.Equal(isUpdateAvailable, response.IsUpdateAvailable);
                // On success the details carry the server's version string unchanged; on failure
                // Details may be null, hence the null-conditional.
                Assert.Equal(isSuccess ? serverVersion : null, response.Details?.ApplicationVersion);
            }
        }

        [Fact]
        public void IsUpdateAvailable_NoServiceAtTheUrl_IsNotSuccessful()
        {
            // No service is started here, so the request must fail with a non-empty message
            // instead of throwing.
            IsUpdateAvailableResponse response = new UpdateManager().IsUpdateAvailable(Guid.NewGuid(), new Version(1, 5), UpdateCheckType.Manual, false);

            Assert.False(response.IsSuccess);
            Assert.False(string.IsNullOrEmpty(response.Message));
        }

        [Fact]
        public void CpuCoreParking3IsUpdateAvailable_AnswersFromTheService()
        {
            using (StartService("99.0.0.0"))
            {
                CpuCoreParking3.Infrastructure.Application.IsUpdateAvailableResponse response =
                    new CpuCoreParking3.Infrastructure.Application.UpdateManager().IsUpdateAvailable(Guid.NewGuid(), "1.0.0.0");

                Assert.True(response.IsSuccess, response.Message);
                Assert.True(response.IsUpdateAvailable);
                Assert.Equal("99.0.0.0", response.Details.ApplicationVersion);
            }
        }
    }
}
