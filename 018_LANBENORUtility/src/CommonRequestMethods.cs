/*
 * Text constants for HTTP request methods.
 */
namespace LANBENOR.Utility
{
    /// <summary>
    /// Http请求方式
    /// </summary>
    public static class CommonRequestMethods
    {
        public const string Http_Get = "GET";
    }
}
