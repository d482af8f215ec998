/*
 * Selects the HTTP verb; ProductTrialService passes Post to BeginGetHttp with it.
 */
namespace LANBENOR.DataCenter.Service
{
    public enum HttpMethodType
    {
        Get = 0,
        Post = 1,
    }
}
