using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 键盘精灵结果面板
    /// </summary>
    public class KeyboardWizardPanel : ContentControl
    {
    }
}
