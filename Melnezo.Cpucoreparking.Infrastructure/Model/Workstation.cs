/*
 * Plain data describing a machine, with every field held as a string. Exception report requests
 * and workstation data responses each create an empty one in their constructors.
 */
namespace Melnezo.Cpucoreparking.Infrastructure.Model
{
    public class Workstation
    {
        public string OperationgSystemVersion { get; set; }
        public string ProcessorCount { get; set; }
        public string DotNetFrameworkInstalled { get; set; }
        public string Language { get; set; }
        public string OperingSystemVersionNumber { get; set; }
        public string ServicePack { get; set; }
        public string ProcessorName { get; set; }
        public Workstation()
        {

        }
    }
}
