/*
 * Result of UpdateManager.IsUpdateAvailable. It does not derive from BaseResponse and has no stack
 * trace field.
 */
using Melnezo.Cpucoreparking.Infrastructure.Model;

namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    public class IsUpdateAvailableResponse
    {
        public bool IsSuccess { get; set; }
        public string Message { get; set; }
        public bool IsUpdateAvailable { get; set; }
        public ApplicationDetails Details { get; set; }
    }
}
