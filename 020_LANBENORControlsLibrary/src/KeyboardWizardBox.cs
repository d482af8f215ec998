using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 键盘精灵输入框
    /// </summary>
    public class KeyboardWizardBox : TextBox
    {
    }
}
