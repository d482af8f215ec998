// Stand-in for CefSharp's KeyType (not served): kind of a key event; values as in CefSharp.
namespace CefSharp
{
    public enum KeyType
    {
        RawKeyDown = 0,
    }
}
