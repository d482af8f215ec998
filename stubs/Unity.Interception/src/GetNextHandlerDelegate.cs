// Stand-in for Unity.Interception (not served): the pipeline delegates.
namespace Unity.Interception.PolicyInjection.Pipeline
{
    public delegate IMethodReturn InvokeHandlerDelegate(IMethodInvocation input, GetNextHandlerDelegate getNext);

    public delegate InvokeHandlerDelegate GetNextHandlerDelegate();
}
