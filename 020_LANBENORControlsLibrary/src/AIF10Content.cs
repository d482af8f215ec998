using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// F10 资料页的基类（各 F10 页面的 XAML 根元素）
    /// </summary>
    public class AIF10Content : UserControl
    {
    }
}
