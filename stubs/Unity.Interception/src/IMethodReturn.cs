// Stand-in for Unity.Interception (not served): the outcome of an intercepted call.
using System;

namespace Unity.Interception.PolicyInjection.Pipeline
{
    public interface IMethodReturn
    {
        Exception Exception { get; set; }
    }
}
