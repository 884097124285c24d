using System;
using System.Diagnostics;

namespace Melnezo.Cpucoreparking.Infrastructure.Service
{
    /// <summary>
    /// Appends one trace entry per call to CPUCoreParking.log in the application base directory.
    /// </summary>
    public class LogService
    {
        private TraceEventType _loglevel;

        public LogService() {
        }

        /// <summary>
        ///Write log to CPUCoreParking.log file present in current assembly installed folder. 
        /// </summary>
        /// <param name="logLevel">Type of log.</param>
        /// <param name="logMessage">Log message.</param>
        public void WriteToLog(TraceEventType logLevel, string logMessage)
        {
            // The level is kept only in this field, and it is overwritten on every call.
            _loglevel = logLevel;
            // A new listener is opened and closed on each write, so nothing stays open between
            // calls. Concurrent callers may contend for the file.
            TextWriterTraceListener writer = new TextWriterTraceListener(LogFilePath);
            writer.TraceEvent(new TraceEventCache(), "CPU Core Parking Log", _loglevel, 1, logMessage);
            writer.Flush();
            writer.Close();
        }

        /// <summary>
        /// BaseDirectory normally ends with a separator, which is why the file name is appended
        /// without one.
        /// </summary>
        private string LogFilePath { get { return AppDomain.CurrentDomain.BaseDirectory + @"CPUCoreParking.log"; } }
    }
}
