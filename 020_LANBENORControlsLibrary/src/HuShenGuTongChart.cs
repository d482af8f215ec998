using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 沪深港通资金图
    /// </summary>
    public class HuShenGuTongChart : ContentControl
    {
    }
}
