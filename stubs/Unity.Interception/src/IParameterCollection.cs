// Stand-in for Unity.Interception (not served): the arguments of an intercepted call.
namespace Unity.Interception.PolicyInjection.Pipeline
{
    public interface IParameterCollection
    {
        int Count { get; }

        object this[int index] { get; }

        string ParameterName(int index);
    }
}
