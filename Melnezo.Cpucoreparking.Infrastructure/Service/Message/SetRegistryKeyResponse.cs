namespace Melnezo.Cpucoreparking.Infrastructure.Service.Message
{
    /// <summary>
    /// Result of a registry write, with only the common fields.
    /// </summary>
    public class SetRegistryKeyResponse : BaseResponse
    {
        public SetRegistryKeyResponse()
        {
        }
    }
}
