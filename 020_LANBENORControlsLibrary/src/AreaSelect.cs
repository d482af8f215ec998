using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 地区选择
    /// </summary>
    public class AreaSelect : ContentControl
    {
    }
}
