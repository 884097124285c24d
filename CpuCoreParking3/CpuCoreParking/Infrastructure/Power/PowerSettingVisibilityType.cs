/*
 * Two-valued flag for whether a power setting is shown or hidden.
 */
namespace CpuCoreParking.Infrastructure.Power
{
    public enum PowerSettingVisibilityType
    {
        Show,
        Hide    
    }
}
