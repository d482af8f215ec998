/*
 * Declares a delegate type matching a Win32 window-message handler, with a ref handled flag.
 */
using System;

namespace LANBENOR.App
{
    public delegate IntPtr WindowProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled);
}
