// Stand-in for Unity.Interception (not served): the call being intercepted.
using System.Reflection;

namespace Unity.Interception.PolicyInjection.Pipeline
{
    public interface IMethodInvocation
    {
        IParameterCollection Arguments { get; }

        MethodBase MethodBase { get; }
    }
}
