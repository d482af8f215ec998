// Stand-in for CefSharp's IBrowser (not served): the browser behind a control.
namespace CefSharp
{
    public interface IBrowser
    {
        IFrame MainFrame { get; }

        void CloseBrowser(bool forceClose);

        void Reload(bool ignoreCache = false);

        void StopLoad();
    }
}
