using System.Windows;
using System.Windows.Input;
using CefSharp;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 键盘精灵的按键入口：网页里按下的键转交主窗口的按键处理
    /// </summary>
    public static class KeyboardWizardHandlerEx
    {
        /// <summary>
        /// 网页按键（Windows 虚拟键码）作为 PreviewKeyDown 交给主窗口；须在界面线程调用
        /// </summary>
        public static void WebPreviewKeyDownHandler(int keyCode, CefEventFlags modifiers)
        {
            var window = Application.Current?.MainWindow;
            var source = window == null ? null : PresentationSource.FromVisual(window);
            if (source == null)
            {
                return;
            }
            var args = new KeyEventArgs(Keyboard.PrimaryDevice, source, 0, KeyInterop.KeyFromVirtualKey(keyCode))
            {
                RoutedEvent = Keyboard.PreviewKeyDownEvent
            };
            window.RaiseEvent(args);
        }
    }
}
