// Stand-in for CefSharp's IDisplayHandler (not served). The stand-in browser renders nothing, so it makes no display
// callbacks and the interface declares none.
namespace CefSharp
{
    public interface IDisplayHandler
    {
    }
}
