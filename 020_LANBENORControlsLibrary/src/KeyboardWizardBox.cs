using System.Windows.Controls;
using System.Windows.Input;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 键盘精灵输入框
    /// </summary>
    public class KeyboardWizardBox : TextBox
    {
        /// <summary>
        /// 输入框里按下编辑键（上下键、回车、Tab 除外，它们交给结果面板）时发出，参数与 TextChanged 相同
        /// </summary>
        public event TextChangedEventHandler KeyDownHandler;

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Enter || e.Key == Key.Tab)
            {
                return;
            }
            KeyDownHandler?.Invoke(this, new TextChangedEventArgs(TextChangedEvent, UndoAction.None));
        }
    }
}
