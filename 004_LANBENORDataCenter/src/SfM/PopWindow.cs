/*
 * Shows WPF message boxes. Invoke moves each call onto the dispatcher thread, and ShowPopUp maps
 * the component's own button and result enums to the System.Windows ones.
 */
using System;
using System.Windows;

namespace LANBENOR.SfM.PopWindow
{
    /// <summary>
    /// Message prompts of the data center, shown as standard message boxes over the given owner.
    /// </summary>
    public static class PopWindow
    {
        /// <summary>
        /// These nested enums share names with the System.Windows types, so the framework types
        /// below are written with their full namespace.
        /// </summary>
        public enum MessageBoxButton
        {
            OK = 0,
            OKCancel = 1,
        }

        public enum MessageBoxResult
        {
            None = 0,
            OK = 1,
            Cancel = 2,
        }

        public static void ShowMessageBox(string message)
        {
            Invoke(() => MessageBox.Show(message));
        }

        public static void ShowPopUp(string message, MessageBoxButton button, Action<MessageBoxResult> callback, Window owner)
        {
            Invoke(() =>
            {
                // Only OKCancel shows a Cancel button; any other value shows a single OK button.
                var buttons = button == MessageBoxButton.OKCancel ? System.Windows.MessageBoxButton.OKCancel : System.Windows.MessageBoxButton.OK;
                var result = owner != null ? MessageBox.Show(owner, message, string.Empty, buttons) : MessageBox.Show(message, string.Empty, buttons);
                // Any result other than OK, closing the box included, is reported as Cancel. A
                // null callback is skipped.
                callback?.Invoke(result == System.Windows.MessageBoxResult.OK ? MessageBoxResult.OK : MessageBoxResult.Cancel);
            });
        }

        private static void Invoke(Action action)
        {
            var dispatcher = Application.Current?.Dispatcher;
            // Dispatcher.Invoke is synchronous, so a background caller waits until the box closes.
            // With no Application, or when already on the dispatcher thread, the action runs
            // inline.
            if (dispatcher != null && !dispatcher.CheckAccess()) dispatcher.Invoke(action);
            else action();
        }
    }
}
