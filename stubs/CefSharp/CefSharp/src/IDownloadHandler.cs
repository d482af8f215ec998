// Stand-in for CefSharp's IDownloadHandler (not served). The stand-in browser loads no page and so starts no download;
// the interface declares no callback.
namespace CefSharp
{
    public interface IDownloadHandler
    {
    }
}
