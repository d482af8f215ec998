// Stand-in for CefSharp's IContextMenuHandler (not served). The stand-in browser shows no page menu; the interface
// declares no callback.
namespace CefSharp
{
    public interface IContextMenuHandler
    {
    }
}
