/*
 * Lists two ways an update check can run: Manual and Authomatic.
 */
namespace CpuCoreParking3.Infrastructure.Application
{
    public enum UpdateCheckType
    {
        Manual,
        Authomatic
    }
}
