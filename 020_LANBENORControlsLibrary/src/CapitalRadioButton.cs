using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 资金指数单选按钮
    /// </summary>
    public class CapitalRadioButton : RadioButton
    {
    }
}
