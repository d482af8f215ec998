/*
 * Declares the user32 calls for joining and leaving the clipboard viewer chain; SetClipboardViewer
 * returns the next window in the chain, which ChangeClipboardChain needs later.
 */
using System;
using System.Runtime.InteropServices;

namespace LANBENOR.Utility
{
    /// <summary>
    /// user32 剪贴板查看器链
    /// </summary>
    public static class Win32Api
    {
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);
    }
}
