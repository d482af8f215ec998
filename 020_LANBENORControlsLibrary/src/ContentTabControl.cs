using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 内容标签页控件
    /// </summary>
    public class ContentTabControl : TabControl
    {
    }
}
