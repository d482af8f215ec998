using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// HdTabControl 的标签页
    /// </summary>
    public class HdTabItem : TabItem
    {
    }
}
