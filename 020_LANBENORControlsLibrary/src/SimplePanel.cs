using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 竖排的简单面板
    /// </summary>
    public class SimplePanel : StackPanel
    {
    }
}
