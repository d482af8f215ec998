/*
 * A keyboard handler for the embedded browser that reports each key press to the host through
 * PreKeyAction and then lets the browser deliver the key as usual.
 */
using System;
using CefSharp;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 浏览器键盘处理：按键按下时把键码和修饰键交给宿主（PreKeyAction），按键仍交给页面
    /// </summary>
    public class CEFKeyBoardHander : IKeyboardHandler
    {
        /// <summary>
        /// 按键按下（在浏览器线程上触发）：键码、修饰键
        /// </summary>
        public event Action<int, CefEventFlags> PreKeyAction;

        public bool OnPreKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey, ref bool isKeyboardShortcut)
        {
            // Only RawKeyDown raises the event, so key-up and char events are not reported.
            if (type == KeyType.RawKeyDown)
            {
                PreKeyAction?.Invoke(windowsKeyCode, modifiers);
            }
            // Returning false leaves the key unhandled, so the page still receives it.
            return false;
        }

        public bool OnKeyEvent(IWebBrowser chromiumWebBrowser, IBrowser browser, KeyType type, int windowsKeyCode, int nativeKeyCode, CefEventFlags modifiers, bool isSystemKey)
        {
            return false;
        }
    }
}
