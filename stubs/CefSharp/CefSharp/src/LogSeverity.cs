// Stand-in for CefSharp's LogSeverity enum (not served); values as in CefSharp.
namespace CefSharp
{
    public enum LogSeverity
    {
        Default = 0,
        Error = 4,
    }
}
