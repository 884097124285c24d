// Stand-in for Windows' processor power management: the processor name, as this machine's OS
// reports it.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace Processor.Management.Data
{
    /// <summary>
    /// Reads the "model name" of /proc/cpuinfo, or where that file has none the "Model name" that
    /// lscpu prints.
    /// </summary>
    public class ProcessorInformationProvider
    {
        public ProcessorInformationProvider()
        {
        }

        public string GetProcessorName()
        {
            return FindField(File.ReadAllLines("/proc/cpuinfo"), "model name") ?? FindField(RunLscpu(), "Model name");
        }

        private static string FindField(IEnumerable<string> lines, string field)
        {
            foreach (string line in lines)
            {
                int colon = line.IndexOf(':');
                if (colon > 0 && line.Substring(0, colon).Trim() == field)
                {
                    return line.Substring(colon + 1).Trim();
                }
            }
            return null;
        }

        private static string[] RunLscpu()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("lscpu");
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            // Field names are matched in English.
            startInfo.EnvironmentVariables["LC_ALL"] = "C";
            using (Process process = Process.Start(startInfo))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Split('\n');
            }
        }
    }
}
