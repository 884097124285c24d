/*
 * Holds the application details an update server returns; UpdateManager deserializes the JSON into
 * this type and compares ApplicationVersion with the running version.
 */
using System;

namespace Melnezo.Cpucoreparking.Infrastructure.Model
{
    public class ApplicationDetails
    {
        public Guid ApplicationId { get; set; }
        public string ApplicationVersion { get; set; }
        public string ReleaseDateShort { get; set; }
        public string UpdateUrl { get; set; }
        public string UpdateUrlText { get; set; }
        public ApplicationDetails()
        {

        }
    }
}
