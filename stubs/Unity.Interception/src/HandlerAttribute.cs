// Stand-in for Unity.Interception (not served): an attribute that creates the call handler for what it marks.
using System;
using Unity.Interception.PolicyInjection.Pipeline;

namespace Unity.Interception.PolicyInjection.Policies
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property)]
    public abstract class HandlerAttribute : Attribute
    {
        public int Order { get; set; }

        public abstract ICallHandler CreateHandler(IUnityContainer container);
    }
}
