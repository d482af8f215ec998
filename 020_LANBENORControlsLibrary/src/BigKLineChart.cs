using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 大图K线走势区
    /// </summary>
    public class BigKLineChart : ContentControl
    {
    }
}
