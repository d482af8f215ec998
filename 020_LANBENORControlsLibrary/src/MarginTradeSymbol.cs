using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 融资融券标识
    /// </summary>
    public class MarginTradeSymbol : ContentControl
    {
    }
}
