// Stand-in for Windows' processor power management: who manages the values a Commit applies.
namespace Processor.Management.Contract
{
    /// <summary>
    /// The component that manages the committed values.
    /// </summary>
    public enum ManagementOwner
    {
        Processor,
        Both
    }
}
