/*
 * Result of an update check: success flag, error message, update flag and the server's details.
 */
namespace CpuCoreParking3.Infrastructure.Application
{
    public class IsUpdateAvailableResponse
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public bool IsUpdateAvailable { get; set; }
        public ApplicationDetails Details { get; set; }
    }
}
