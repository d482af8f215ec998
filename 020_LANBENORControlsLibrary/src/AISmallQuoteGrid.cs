using System.Windows.Controls;
using System.Windows.Data;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 小尺寸的行情表格：行情行由使用方放在 DataContext 里
    /// </summary>
    public class AISmallQuoteGrid : AIQuoteGrid
    {
        public AISmallQuoteGrid()
        {
            dgQuote.SetBinding(ItemsControl.ItemsSourceProperty, new Binding());
        }
    }
}
