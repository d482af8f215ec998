/*
 * Text box that lets an outside handler claim keys before the text box acts on them, so navigation
 * keys can drive a result list while typing continues.
 */
using System;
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
        /// 按键先交给它（上下键、回车等由结果面板处理）；返回 true 时该键算已处理，不再进文字框
        /// </summary>
        public event Func<Key, bool> KeyDownHandler;

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Copied to a local so an unsubscribe between the check and the call cannot lead to a
            // null call; with several subscribers only the last return value counts.
            var handler = KeyDownHandler;
            if (handler != null && handler(e.Key))
            {
                e.Handled = true;
                return;
            }
            base.OnPreviewKeyDown(e);
        }
    }
}
