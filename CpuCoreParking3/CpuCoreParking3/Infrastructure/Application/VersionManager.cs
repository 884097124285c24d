/*
 * Reads the version of the assembly that holds this code, returned either as a Version object or
 * as text.
 */
using System;
using System.Reflection;

namespace CpuCoreParking3.Infrastructure.Application
{
    public class VersionManager
    {
        #region Constructos

        public VersionManager()
        {
        }

        #endregion

        public string GetApplicationVersionString()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public Version GetApplicationVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version;
        }


    }
}
