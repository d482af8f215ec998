// Stand-in for the SmartThreadPool library (Amib.Threading, not served): the delegates its callers use.
namespace Amib.Threading
{
    /// <summary>A work item without argument or result.</summary>
    public delegate void Action();

    /// <summary>A work item that takes a state object and returns a result.</summary>
    public delegate object WorkItemCallback(object state);

    /// <summary>Called once a work item has finished, with its result or exception.</summary>
    public delegate void PostExecuteWorkItemCallback(IWorkItemResult wir);
}
