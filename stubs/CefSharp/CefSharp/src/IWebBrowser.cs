// Stand-in for CefSharp's IWebBrowser (not served): what the WPF and WinForms browser controls share.
namespace CefSharp
{
    public interface IWebBrowser
    {
    }
}
