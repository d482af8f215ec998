using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 可收起的数据行
    /// </summary>
    public class CollapsibleDataRow : ContentControl
    {
    }
}
