/*
 * Shows one quote as a single line of text, colored by its move from the previous close; a null
 * quote clears it.
 */
using System.Windows.Controls;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 简易行情快照
    /// </summary>
    public class QuoteSimpleSnapshot : ContentControl
    {
        /// <summary>
        /// 显示名称、现价和涨跌幅（相对昨收；昨收为 0 时不显示涨跌幅），红涨绿跌
        /// </summary>
        public void SetData(SecQuote quote)
        {
            if (quote == null)
            {
                Content = null;
                return;
            }
            string ratio = quote.fClose > 0 ? ((quote.fNow - quote.fClose) / quote.fClose).ToString("P2") : "--";
            // For fNow 10.5 and fClose 10, the line reads the name, 10.50 and 5.00%, in the up
            // color.
            Content = quote.sSecName + "  " + quote.fNow.ToString("F2") + "  " + ratio;
            Foreground = quote.fNow > quote.fClose ? ConvertConst.upColor : quote.fNow < quote.fClose ? ConvertConst.downColor : ConvertConst.normalColor;
        }
    }
}
