// Stand-in for CefSharp's ILifeSpanHandler (not served): told when the stand-in browser is made and closed (it opens
// no pop-ups, so OnBeforePopup is left out).
namespace CefSharp
{
    public interface ILifeSpanHandler
    {
        void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser);

        bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser);

        void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser);
    }
}
