// Stand-in for the SmartThreadPool library (Amib.Threading, not served): the outcome of a queued work item.
using System;

namespace Amib.Threading
{
    public interface IWorkItemResult
    {
        /// <summary>The value the work item returned; waits until it has run.</summary>
        object Result { get; }

        /// <summary>The exception the work item threw, or null.</summary>
        Exception Exception { get; }
    }
}
