/*
 * Routes typed characters to the keyboard wizard. Preview key and text handlers attached to a
 * window open a KeyboardWizardWindow seeded with the typed character, and the static current field
 * keeps at most one open at a time. The wizard reports a choice through RaiseSelected, which fires
 * the static selection event. Key presses from the embedded browser are replayed as PreviewKeyDown
 * on the main window, so they reach the same handler.
 */
using System.Windows;
using System.Windows.Input;
using CefSharp;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 键盘精灵的按键入口：网页里按下的键转交主窗口的按键处理
    /// </summary>
    public static class KeyboardWizardHandlerEx
    {
        /// <summary>
        /// The wizard currently open, or null; the window's Closed handler resets it.
        /// </summary>
        private static KeyboardWizardWindow current;

        /// <summary>
        /// 键盘精灵里选中一项时引发；sender 为精灵窗口，其 Tag 为打开它的窗口的 Uuid
        /// </summary>
        public static event QuoteKeyboardEventHandler QuoteKeyboardWizardSelected;

        internal static void RaiseSelected(KeyboardWizardWindow window, SecInfo info)
        {
            QuoteKeyboardWizardSelected?.Invoke(window, new QuoteKeyboardEventArgs(info));
        }

        /// <summary>
        /// 为 owner 打开键盘精灵（已开着则换成新的），input 为初始输入
        /// </summary>
        public static void ShowQuoteKeyboardWizardWindow(Window owner, KeyboardWizardType type = KeyboardWizardType.OPEN, string input = null, object parameter = null, object tag = null)
        {
            // The old window closes first; its Closed handler sees that it is still current and
            // resets the field before the new window is stored.
            current?.Close();
            var window = new KeyboardWizardWindow(owner, type);
            // The identity check stops an older window closing late from clearing the field after
            // a newer one has taken its place.
            window.Closed += (s, e) => { if (current == window) current = null; };
            current = window;
            window.Show();
            // Runs after Show because SetInput focuses the text box, which needs a shown window.
            window.SetInput(input);
        }

        /// <summary>
        /// 窗口里直接按下字母或数字（无修饰键）时打开键盘精灵，并以该字符开始输入
        /// </summary>
        public static void PreviewKeyDownHandler(object sender, KeyEventArgs e)
        {
            // Skips keys already handled, keys pressed with any modifier held, and keys typed into
            // a text box, so ordinary editing is untouched.
            if (e.Handled || Keyboard.Modifiers != ModifierKeys.None || e.OriginalSource is System.Windows.Controls.Primitives.TextBoxBase)
                return;
            string text = null;
            // Maps letters and both digit rows to one character. For example, Key.D7 gives '0' + 7
            // = '7' and NumPad3 gives '3'. Letters come out uppercase from the enum name.
            if (e.Key >= Key.A && e.Key <= Key.Z)
                text = e.Key.ToString();
            else if (e.Key >= Key.D0 && e.Key <= Key.D9)
                text = ((char)('0' + (e.Key - Key.D0))).ToString();
            else if (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)
                text = ((char)('0' + (e.Key - Key.NumPad0))).ToString();
            // Any other key, such as a function or arrow key, passes through unhandled.
            if (text == null)
                return;
            e.Handled = true;
            ShowQuoteKeyboardWizardWindow(OwnerOf(sender), KeyboardWizardType.OPEN, text);
        }

        private static Window OwnerOf(object sender)
        {
            // Uses the sender if it is a window, otherwise the window hosting the element. A null
            // result leaves the wizard without an owner, so it is not positioned next to one.
            return sender as Window ?? (sender is DependencyObject d ? Window.GetWindow(d) : null);
        }

        /// <summary>
        /// 其余输入的文字（如输入法）同样打开键盘精灵
        /// </summary>
        public static void PreviewTextInputHandler(object sender, TextCompositionEventArgs e)
        {
            // Whitespace-only text is ignored, so a space typed outside a text box is not
            // captured.
            if (e.Handled || string.IsNullOrWhiteSpace(e.Text) || e.OriginalSource is System.Windows.Controls.Primitives.TextBoxBase)
                return;
            e.Handled = true;
            ShowQuoteKeyboardWizardWindow(OwnerOf(sender), KeyboardWizardType.OPEN, e.Text);
        }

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
            // The virtual key code is converted to a WPF Key, and the main window's presentation
            // source with timestamp 0 lets the synthetic event route like a real press.
            var args = new KeyEventArgs(Keyboard.PrimaryDevice, source, 0, KeyInterop.KeyFromVirtualKey(keyCode))
            {
                RoutedEvent = Keyboard.PreviewKeyDownEvent
            };
            // Raising the event on the main window runs the preview handlers attached there, such
            // as PreviewKeyDownHandler.
            window.RaiseEvent(args);
        }
    }
}
