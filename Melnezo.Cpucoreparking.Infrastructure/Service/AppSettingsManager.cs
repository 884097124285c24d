/*
 * Reads and writes program options through the ApplicationSettings object, and two private helpers
 * reach the executable's appSettings section directly. The graph size getters keep stored values
 * inside fixed ranges and return a default otherwise. Most boolean getters catch read errors and
 * return a fixed fallback value. Every property setter assigns the value and saves at once, so
 * each assignment persists without a separate save call. UpgradeApplicationSettings carries values
 * over through Upgrade and then records completion in AppSettingsUpgradeComplete.
 */
using Melnezo.Cpucoreparking.Infrastructure.Model;
using System;
using System.Configuration;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    public class AppSettingsManager
    {
        /// <summary>
        /// Inclusive bounds for the stored graph width. CpuGraphWidth returns DefaultCpuGrapgWidth
        /// for anything outside 90 through 700.
        /// </summary>
        int _minCpuGraphWidth = 90;
        int _maxCpuGraphWidth = 700;
        /// <summary>
        /// Inclusive bounds for the stored graph height, 35 through 100. The upper bound equals
        /// DefaultCpuGraphHeight, so the fallback height is also the tallest value accepted.
        /// </summary>
        int _maxCpuGraphHeight = 100;
        int _minCpuGraphHeight = 35;
        public AppSettingsManager()
        {

        }

        /// <summary>
        /// Fallback width, returned when the stored width is out of range or cannot be read. The
        /// default 134 lies inside the 90 to 700 range.
        /// </summary>
        public int DefaultCpuGrapgWidth
        {
            get { return 134; }
        }

        /// <summary>
        /// Fallback height, returned when the stored height is out of range or cannot be read.
        /// </summary>
        public int DefaultCpuGraphHeight
        {
            get { return 100; }
        }

        /// <summary>
        /// Writes a value into the executable's appSettings section under the enum member's name
        /// and saves the file. A null value returns false without opening the configuration. Any
        /// exception also returns false, so callers learn only success or failure and never see the
        /// cause.
        /// </summary>
        private bool SetSettingValue(string value, SettingName settingName)
        {
            try
            {
                if (value != null)
                {
                    // ConfigurationUserLevel.None opens the application-level configuration file,
                    // not a per-user one.
                    Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    // Only changes an entry that already exists. For a missing key the indexer
                    // yields null, so reading Value throws, and the catch turns that into false.
                    config.AppSettings.Settings[settingName.ToString()].Value = value;
                    config.Save();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {

                return false;
            }
        }

        /// <summary>
        /// Reads the same appSettings entry by enum name. A missing key makes the indexer yield
        /// null and the Value access throw, and that case and an unreadable file both come back as
        /// null rather than an exception.
        /// </summary>
        private string GetSettingValue(SettingName settingName)
        {
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                return config.AppSettings.Settings[settingName.ToString()].Value;
            }
            catch (Exception)
            {

                return null;
            }
        }

        /// <summary>
        /// The index minimums and maximums are read straight from settings with no range check and
        /// no catch, so a failed read reaches the caller as an exception.
        /// </summary>
        public int CpuCoreParkingIndexMin
        {
            get { return ApplicationSettings.Default.CoreParkingIndexMin; }
        }

        public int CpuFrequencyScalingIndexMin
        {
            get { return ApplicationSettings.Default.FrequencyScalingIndexMin; }
        }

        public int CpuTurboBoostIndexMin
        {
            get { return ApplicationSettings.Default.TurboBoostIndexMin; }
        }

        public int CpuCoreParkingIndexMax
        {
            get { return ApplicationSettings.Default.CoreParkingIndexMax; }
        }

        public int CpuFrequencyScalingIndexMax
        {
            get { return ApplicationSettings.Default.FrequencyScalingIndexMax; }
        }

        public int CpuTurboBoostIndexMax
        {
            get { return ApplicationSettings.Default.TurboBoostIndexMax; }
        }

        
        /// <summary>
        /// Unlike the later boolean options, this getter has no try block, so read errors propagate
        /// to the caller.
        /// </summary>
        public bool CheckForUpdateOnAppStartup
        {
            get { return ApplicationSettings.Default.CheckForUpdateOnStartup; }
            set
            {
                ApplicationSettings.Default.CheckForUpdateOnStartup = value;
                ApplicationSettings.Default.Save();
            }
        }

        /// <summary>
        /// Out-of-range stored widths are replaced, not clamped to the nearest bound. A stored 750
        /// is above 700 and a stored 50 is below 90, so both read as 134. The bounds 90 and 700
        /// themselves pass through unchanged, and any read error also yields 134.
        /// </summary>
        public int CpuGraphWidth
        {
            get
            {
                try
                {
                    int graphWidth = ApplicationSettings.Default.CpuGraphWidth;
                    if (graphWidth > _maxCpuGraphWidth)
                    {
                        return DefaultCpuGrapgWidth;
                    }
                    else if (graphWidth < _minCpuGraphWidth)
                    {
                        return DefaultCpuGrapgWidth;
                    }
                    else
                    {
                        return graphWidth;
                    }
                }
                catch (Exception)
                {

                    return DefaultCpuGrapgWidth;
                }
            }
            // The setter stores any value without checking the range. An out-of-range width is
            // therefore saved, but it reads back as 134 until a valid value is written.
            set
            {
                ApplicationSettings.Default.CpuGraphWidth = value;
                ApplicationSettings.Default.Save();
            }
        }

        /// <summary>
        /// The same replacement rule applies to height. A stored 120 exceeds 100 and a stored 20 is
        /// under 35, so both read as 100, while 35 reads back as 35. A read error also yields 100.
        /// </summary>
        public int CpuGraphHeight
        {
            get
            {
                try
                {
                    int graphHeight = ApplicationSettings.Default.CpuGraphHeight;
                    if (graphHeight > _maxCpuGraphHeight)
                    {
                        return DefaultCpuGraphHeight;
                    }
                    else if (graphHeight < _minCpuGraphHeight)
                    {
                        return DefaultCpuGraphHeight;
                    }
                    else
                    {
                        return graphHeight;
                    }
                }
                catch (Exception)
                {

                    return DefaultCpuGraphHeight;
                }
            }
            // Stores unchecked, like the width setter. A saved 20 keeps reading as 100 until a
            // valid height is written.
            set
            {
                ApplicationSettings.Default.CpuGraphHeight = value;
                ApplicationSettings.Default.Save();
            }
        }

        /// <summary>
        /// Falls back to true when reading fails, so the default graph size is used whenever this
        /// flag cannot be read.
        /// </summary>
        public bool CpuGraphUseDefault
        {
            get
            {
                try
                {
                    return ApplicationSettings.Default.CpuGraphUseDefault;
                }
                catch (Exception)
                {

                    return true;
                }
               
            }
            set
            {
                ApplicationSettings.Default.CpuGraphUseDefault = value;
                ApplicationSettings.Default.Save();
            }
        }

        /// <summary>
        /// This option and the startup, tray and upgrade options that follow all read as true when
        /// the underlying setting cannot be read. Each setter saves immediately.
        /// </summary>
        public bool AlwaysOnTop
        {
            get
            {
                try
                {
                    return ApplicationSettings.Default.AlwaysOnTop;
                }
                catch (Exception)
                {
                    return true;
                }
            }
            set
            {
                ApplicationSettings.Default.AlwaysOnTop = value;
                ApplicationSettings.Default.Save();
            }
        }

        public bool StartAppOnSystemStartup
        {
            get
            {
                try
                {
                    return ApplicationSettings.Default.StartAppOnSystemStartup;
                }
                catch (Exception)
                {

                    return true;
                }
            }

            set
            {
                ApplicationSettings.Default.StartAppOnSystemStartup = value;
                ApplicationSettings.Default.Save();
            }
        }

        public bool StartupOnSystemTray
        {
            get
            {
                try
                {
                    return ApplicationSettings.Default.StartupInSystemTray;
                }
                catch (Exception)
                {

                    return true;
                }
            }

            set
            {
                ApplicationSettings.Default.StartupInSystemTray = value;
                ApplicationSettings.Default.Save();
            }
        }

        public bool MinimizeToSystemTray
        {
            get
            {
                try
                {
                    return ApplicationSettings.Default.MinimizeToSystemTray;
                }
                catch (Exception)
                {

                    return true;
                }
            }

            set
            {
                ApplicationSettings.Default.MinimizeToSystemTray = value;
                ApplicationSettings.Default.Save();
            }
        }

        /// <summary>
        /// Reads as true on error, so a failed read reports the upgrade as already done.
        /// </summary>
        public bool AppSettingsUpgradeComplete
        {
            get
            {
                try
                {
                    return ApplicationSettings.Default.AppSettingsUpgradeComplete;
                }
                catch (Exception)
                {

                    return true;
                }
            }

            set
            {
                ApplicationSettings.Default.AppSettingsUpgradeComplete = value;
                ApplicationSettings.Default.Save();
            }
        }

        /// <summary>
        /// Upgrade runs first because it can replace current values with those from a previous
        /// installation, and that could include this flag. Setting the flag afterwards keeps it
        /// true. The property setter already saves, and the final Save writes the whole settings
        /// object again.
        /// </summary>
        public void UpgradeApplicationSettings()
        {
            ApplicationSettings.Default.Upgrade();
            this.AppSettingsUpgradeComplete = true;
            ApplicationSettings.Default.Save();
        }

        /// <summary>
        /// Both custom-colour switches fall back to false on a read error, unlike the other boolean
        /// getters, which fall back to true.
        /// </summary>
        public bool UseCustomColorForEnabledCoreGraph
        {
            get
            {
                try
                {
                    return ApplicationSettings.Default.UseCustomColorForEnabledCoreGraph;
                }
                catch (Exception)
                {

                    return false;
                }
            }

            set
            {
                ApplicationSettings.Default.UseCustomColorForEnabledCoreGraph = value;
                ApplicationSettings.Default.Save();
            }
        }

        public bool UseCustomColorForParkedCoreGraph
        {
            get
            {
                try
                {
                    return ApplicationSettings.Default.UseCustomColorForParkedCoreGraph;
                }
                catch (Exception)
                {

                    return false;
                }
            }
            set
            {
                ApplicationSettings.Default.UseCustomColorForParkedCoreGraph = value;
                ApplicationSettings.Default.Save();
            }
        }

        /// <summary>
        /// The plain chart colours are stored as int, are read-only here and have no fallback, so a
        /// read failure propagates to the caller.
        /// </summary>
        public int ChartBackgroundColorBottom
        {
            get
            {
                return ApplicationSettings.Default.ChartBackgroundColorBottom;
            }
        }

        public int ChartBackgroundColorTop
        {
            get
            {
                return ApplicationSettings.Default.ChartBackgroundColorTop;
            }
        }

        public int ChartAvgLinePenColor
        {
            get
            {
                return ApplicationSettings.Default.ChartAvgLinePenColor;
            }
        }

        public int ChartLinePenColor
        {
            get
            {
                return ApplicationSettings.Default.ChartLinePenColor;
            }
        }
        
        public int ChartHorizontalGridPenColor
        {
            get
            {
                return ApplicationSettings.Default.ChartHorizontalGridPenColor;
            }
        }

        public int ChartVerticalGridPenColor
        {
            get
            {
                return ApplicationSettings.Default.ChartVerticalGridPenColor;
            }
        }

        /// <summary>
        /// Parked colours map to settings whose names put Parked right after Chart, while the
        /// property names put it last. For example, ChartBackgroundColorBottomParked reads and
        /// writes ChartParkedBackgroundColorBottom. Each setter saves straight away.
        /// </summary>
        public int ChartBackgroundColorBottomParked
        {
            get
            {
                return ApplicationSettings.Default.ChartParkedBackgroundColorBottom;
            }
            set
            {
                ApplicationSettings.Default.ChartParkedBackgroundColorBottom = value;
                ApplicationSettings.Default.Save();
            }
        }

        public int ChartBackgroundColorTopParked
        {
            get
            {
                return ApplicationSettings.Default.ChartParkedBackgroundColorTop;
            }
            set
            {
                ApplicationSettings.Default.ChartParkedBackgroundColorTop = value;
                ApplicationSettings.Default.Save();
            }
        }

        public int ChartAvgLinePenColorParked
        {
            get
            {
                return ApplicationSettings.Default.ChartParkedAvgLinePenColor;
            }
            set
            {
                ApplicationSettings.Default.ChartParkedAvgLinePenColor = value;
                ApplicationSettings.Default.Save();
            }
        }

        public int ChartLinePenColorParked
        {
            get
            {
                return ApplicationSettings.Default.ChartParkedLinePenColor;
            }
            set
            {
                ApplicationSettings.Default.ChartParkedLinePenColor = value;
                ApplicationSettings.Default.Save();
            }
        }

        public int ChartHorizontalGridPenColorParked
        {
            get
            {
                return ApplicationSettings.Default.ChartParkedHorizontalGridPenColor;
            }
            set
            {
                ApplicationSettings.Default.ChartParkedHorizontalGridPenColor = value;
                ApplicationSettings.Default.Save();
            }
        }

        public int ChartVerticalGridPenColorParked
        {
            get
            {
                return ApplicationSettings.Default.ChartParkedVerticalGridPenColor;
            }
            set
            {
                ApplicationSettings.Default.ChartParkedVerticalGridPenColor = value;
                ApplicationSettings.Default.Save();
            }
        }

        /// <summary>
        /// The enabled colour set follows the same mapping as the parked set. For example,
        /// ChartBackgroundColorBottomEnabled uses ChartEnabledBackgroundColorBottom, and each
        /// setter saves straight away.
        /// </summary>
        public int ChartBackgroundColorBottomEnabled
        {
            get
            {
                return ApplicationSettings.Default.ChartEnabledBackgroundColorBottom;
            }
            set
            {
                ApplicationSettings.Default.ChartEnabledBackgroundColorBottom = value;
                ApplicationSettings.Default.Save();
            }
        }

        public int ChartBackgroundColorTopEnabled
        {
            get
            {
                return ApplicationSettings.Default.ChartEnabledBackgroundColorTop;
            }
            set
            {
                ApplicationSettings.Default.ChartEnabledBackgroundColorTop = value;
                ApplicationSettings.Default.Save();
            }
        }

        public int ChartAvgLinePenColorEnabled
        {
            get
            {
                return ApplicationSettings.Default.ChartEnabledAvgLinePenColor;
            }
            set
            {
                ApplicationSettings.Default.ChartEnabledAvgLinePenColor = value;
                ApplicationSettings.Default.Save();
            }
        }

        public int ChartLinePenColorEnabled
        {
            get
            {
                return ApplicationSettings.Default.ChartEnabledLinePenColor;
            }
            set
            {
                ApplicationSettings.Default.ChartEnabledLinePenColor = value;
                ApplicationSettings.Default.Save();
            }
        }

        public int ChartHorizontalGridPenColorEnabled
        {
            get
            {
                return ApplicationSettings.Default.ChartEnabledHorizontalGridPenColor;
            }
            set
            {
                ApplicationSettings.Default.ChartEnabledHorizontalGridPenColor = value;
                ApplicationSettings.Default.Save();
            }
        }

        public int ChartVerticalGridPenColorEnabled
        {
            get
            {
                return ApplicationSettings.Default.ChartEnabledVerticalGridPenColor;
            }
            set
            {
                ApplicationSettings.Default.ChartEnabledVerticalGridPenColor = value;
                ApplicationSettings.Default.Save();
            }
        }


    }
}
