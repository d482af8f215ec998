// Stand-in for the SmartThreadPool library (Amib.Threading, not served): queue order of work items.
namespace Amib.Threading
{
    public enum WorkItemPriority
    {
        Lowest,
        Normal = 2,
    }
}
