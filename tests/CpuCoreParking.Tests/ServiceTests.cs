/*
 * Runs one check per service, each on a freshly built instance, and looks only at observable
 * output: text in a file on disk, a response flag with its message, or returned bytes.
 */
using Melnezo.Cpucoreparking.Infrastructure.Client;
using Melnezo.Cpucoreparking.Infrastructure.Service;
using Melnezo.Cpucoreparking.Infrastructure.Service.Message;
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace CpuCoreParking.Tests
{
    /// <summary>
    /// Log, WMI service, resource decoding and salt.
    /// </summary>
    public class ServiceTests
    {
        [Fact]
        public void WriteToLog_WritesAnEntryHoldingTheMessage()
        {
            // A fresh Guid makes the message unique, so finding it in the log proves this run
            // wrote it.
            string message = "Core parking set " + Guid.NewGuid();

            new LogService().WriteToLog(TraceEventType.Warning, message);

            // The log is expected in the application base directory under a fixed file name.
            Assert.Contains(message, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CPUCoreParking.log")));
        }

        [Fact]
        public void StartWmiService_SetsTheServiceToStartAutomatically()
        {
            StartWmiServiceResponse response = new ApplicationDependencyService().StartWmiService();

            // Passing response.Message as the failure text shows the service's own reason when the
            // call fails.
            Assert.True(response.IsSuccess, response.Message);
        }

        [Fact]
        public void DecodeResourceString_EmptyAndMalformedInput()
        {
            AppResourceService resources = new AppResourceService();

            // Empty input decodes to an empty string rather than failing.
            Assert.Equal(string.Empty, resources.DecodeResourceString(string.Empty).ResourceValue);

            // Malformed input must come back as a failed response with a message and a null value
            // rather than an exception.
            DecodeResourceStringResponse malformed = resources.DecodeResourceString("abc");
            Assert.False(malformed.IsSuccess);
            Assert.False(string.IsNullOrEmpty(malformed.Message));
            Assert.Null(malformed.ResourceValue);
        }

        [Fact]
        public void GetSalt_GivesSixteenRandomBytes()
        {
            ConfigurationInfrastructure configuration = new ConfigurationInfrastructure();

            configuration.GetSalt(out byte[] first);
            configuration.GetSalt(out byte[] second);

            Assert.Equal(16, first.Length);
            // Two different results show each salt is generated fresh rather than cached.
            Assert.NotEqual(first, second);
        }
    }
}
