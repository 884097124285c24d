/*
 * Reads the CheckForUpdateOnStartup app setting from the executable's own configuration file and
 * turns it into a yes-or-no answer for update checks at startup.
 */
using System;
using System.Configuration;

namespace CpuCoreParking3.Infrastructure.Application
{
    public enum SettingName
    {
        CheckForUpdateOnStartup,
        UpdateServiceBaseUrl
    }


    public class AppSettingsManager
    {
        #region Constructos

        public AppSettingsManager()
        {
        }

        #endregion

        public bool CheckForUpdateOnAppStartup()
        {
            string value = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[SettingName.CheckForUpdateOnStartup.ToString()].Value;

            int intVal = 0;
            // A value that does not parse as an integer leaves intVal at 0, so only the text "1"
            // gives true. For example, "true" or "2" both give false.
            Int32.TryParse(value, out intVal);

            if (intVal == 1)
                return true;
            else
                return false;
        }


    }
}
