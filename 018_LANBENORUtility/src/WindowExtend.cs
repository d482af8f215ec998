/*
 * Activates a window's owner when the window closes; Owner is read at close time, so an owner set
 * after this call still counts, and a window without one does nothing.
 */
using System;
using System.Windows;

namespace LANBENOR.Utility
{
    /// <summary>
    /// 窗口扩展：子窗口关闭后重新激活其 Owner，避免主窗口落到其他程序之后
    /// </summary>
    public static class WindowExtend
    {
        public static void SetOwnerActivateOnClosed(Window window)
        {
            if (window == null)
                return;
            window.Closed += (sender, e) => window.Owner?.Activate();
        }
    }
}
