using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 热门资金图
    /// </summary>
    public class HotCapitalChart : ContentControl
    {
    }
}
