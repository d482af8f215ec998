using System.Windows;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 轻量对话框窗口（对话框 XAML 的根元素）
    /// </summary>
    public class DialogLight : Window
    {
    }
}
