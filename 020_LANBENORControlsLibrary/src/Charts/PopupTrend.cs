using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 指数分时走势的弹出层
    /// </summary>
    public class PopupTrend : ContentControl
    {
    }
}
