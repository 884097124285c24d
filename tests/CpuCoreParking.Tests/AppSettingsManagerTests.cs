/*
 * Checks four things: AppSettingsManager replaces an out-of-range graph width with the default, a
 * flag reads back as it was last set, and the settings upgrade marks itself complete. It also
 * checks that the settings class in the CpuCoreParking3 namespace reports the update check as
 * enabled.
 */
using Melnezo.Cpucoreparking.Infrastructure.Service;
using Xunit;

namespace CpuCoreParking.Tests
{
    public class AppSettingsManagerTests
    {
        [Fact]
        public void CpuGraphWidth_OutsideItsRangeReadsBackAsTheDefault()
        {
            AppSettingsManager settings = new AppSettingsManager();

            // 701 lies just past the largest accepted width, since 700 reads back unchanged; 89
            // lies below the accepted range.
            settings.CpuGraphWidth = 701;
            Assert.Equal(settings.DefaultCpuGrapgWidth, settings.CpuGraphWidth);
            settings.CpuGraphWidth = 89;
            Assert.Equal(settings.DefaultCpuGrapgWidth, settings.CpuGraphWidth);
            settings.CpuGraphWidth = 700;
            Assert.Equal(700, settings.CpuGraphWidth);
        }

        [Fact]
        public void AFlagSaved_ReadsBack()
        {
            AppSettingsManager settings = new AppSettingsManager();

            settings.AlwaysOnTop = true;
            Assert.True(settings.AlwaysOnTop);
            settings.AlwaysOnTop = false;
            Assert.False(settings.AlwaysOnTop);
        }

        [Fact]
        public void UpgradeApplicationSettings_MarksTheUpgradeComplete()
        {
            AppSettingsManager settings = new AppSettingsManager();
            // Clearing the flag first means the assertion below can pass only if
            // UpgradeApplicationSettings set it.
            settings.AppSettingsUpgradeComplete = false;

            settings.UpgradeApplicationSettings();

            Assert.True(settings.AppSettingsUpgradeComplete);
        }

        [Fact]
        public void CpuCoreParking3CheckForUpdateOnAppStartup_ReadsTheExeConfig()
        {
            // Passes only while the configuration the tests run with enables the update check on
            // startup.
            Assert.True(new CpuCoreParking3.Infrastructure.Application.AppSettingsManager().CheckForUpdateOnAppStartup());
        }
    }
}
