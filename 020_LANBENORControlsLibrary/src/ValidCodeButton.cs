using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 图形验证码按钮
    /// </summary>
    public class ValidCodeButton : Button
    {
    }
}
