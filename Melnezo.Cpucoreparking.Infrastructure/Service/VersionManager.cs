/*
 * Reports the entry assembly's version, either as a Version object for comparisons or as its
 * dotted string such as 1.2.3.4.
 */
using System;
using System.Reflection;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    public class VersionManager
    {
        public VersionManager()
        {
        }

        public string GetApplicationVersionString()
        {
            return Assembly.GetEntryAssembly().GetName().Version.ToString();
        }

        public Version GetApplicationVersion()
        {
            return Assembly.GetEntryAssembly().GetName().Version;
        }
    }
}
