// Stand-in for the update and exception report web service: starts it from the command line.
using System;
using System.Threading;

namespace UpdateService
{
    /// <summary>
    /// UpdateService.exe PREFIX LATEST_VERSION [RELEASE_DATE] [UPDATE_URL] [UPDATE_URL_TEXT]; runs
    /// until the process is stopped.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: UpdateService.exe PREFIX LATEST_VERSION [RELEASE_DATE] [UPDATE_URL] [UPDATE_URL_TEXT]");
                return 2;
            }
            UpdateWebService service = new UpdateWebService(args[0], args[1],
                args.Length > 2 ? args[2] : DateTime.Today.ToString("yyyy-MM-dd"),
                args.Length > 3 ? args[3] : args[0] + "download",
                args.Length > 4 ? args[4] : "Download the latest version");
            service.Start();
            Console.WriteLine("Update service listening on {0}, latest version {1}", args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
