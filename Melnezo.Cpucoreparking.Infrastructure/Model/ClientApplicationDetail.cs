/*
 * Identifies a running client by application id, install id and version string, and is carried
 * inside exception reports and detail responses.
 */
using System;

namespace Melnezo.Cpucoreparking.Infrastructure.Model
{
    public class ClientApplicationDetail
    {
        public ClientApplicationDetail()
        {
        }

        public Guid ApplicationId { get; set; }
        public Guid ApplicationInstallId { get; set; }
        public string ClientApplicationVersion { get; set; }
    }
}
