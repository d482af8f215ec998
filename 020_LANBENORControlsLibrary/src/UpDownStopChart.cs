using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 涨跌停图
    /// </summary>
    public class UpDownStopChart : ContentControl
    {
    }
}
