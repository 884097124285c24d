/*
 * Enumerations naming the WMI processor class and its properties, and whether a core is enabled or
 * parked.
 */
namespace CpuCoreParking.Infrastructure
{
    public enum WmiClassType
    {
        Win32_Processor
    }
    public enum WmiProcessorClassPropertyType
    {
        Name,
        ProcessorId,
        Revision,
        NumberOfCores,
        NumberOfLogicalProcessors
    }

    public enum ParkingStatus
    {
        Enabled,

        Parked
    }
}
