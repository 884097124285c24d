/*
 * Data holder filled from the server's JSON reply during an update check: version, release date
 * and update link.
 */
using System;

namespace CpuCoreParking3.Infrastructure.Application
{
    public class ApplicationDetails
    {
        public Guid ApplicationId { get; set; }
        public string ApplicationVersion { get; set; }
        public string ReleaseDateShort { get; set; }
        public string UpdateUrl { get; set; }
        public string UpdateUrlText { get; set; }
    }
}
