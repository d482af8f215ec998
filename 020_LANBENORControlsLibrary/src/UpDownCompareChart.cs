using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 涨跌对比图
    /// </summary>
    public class UpDownCompareChart : ContentControl
    {
    }
}
