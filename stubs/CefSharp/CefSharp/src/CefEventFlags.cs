// Stand-in for CefSharp's CefEventFlags (not served): modifier flags of a key event; values as in CefSharp.
using System;

namespace CefSharp
{
    [Flags]
    public enum CefEventFlags : uint
    {
        None = 0,
        ShiftDown = 1 << 1,
        ControlDown = 1 << 2,
        AltDown = 1 << 3,
        IsLeft = 1 << 10,
        IsRight = 1 << 11,
    }
}
