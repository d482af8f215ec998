using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 标签页控件（标签头由使用方模板定义）
    /// </summary>
    public class HdTabControl : TabControl
    {
    }
}
