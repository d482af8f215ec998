using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 简易行情快照
    /// </summary>
    public class QuoteSimpleSnapshot : ContentControl
    {
    }
}
