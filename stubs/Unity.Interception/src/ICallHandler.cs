// Stand-in for Unity.Interception (not served): a handler in the interception pipeline.
namespace Unity.Interception.PolicyInjection.Pipeline
{
    public interface ICallHandler
    {
        IMethodReturn Invoke(IMethodInvocation input, GetNextHandlerDelegate getNext);

        int Order { get; set; }
    }
}
