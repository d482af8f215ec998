/*
 * Small label that shows "融" when IsMarginTrade is true and nothing otherwise; BaseStockInfo only
 * records which security it belongs to.
 */
using System.Windows.Controls;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 融资融券标识
    /// </summary>
    public class MarginTradeSymbol : ContentControl
    {
        /// <summary>
        /// 标识所属的证券
        /// </summary>
        public MQuote BaseStockInfo { get; set; }

        private bool isMarginTrade;

        /// <summary>
        /// 支持融资融券时显示“融”
        /// </summary>
        public bool IsMarginTrade
        {
            get { return isMarginTrade; }
            set
            {
                isMarginTrade = value;
                // Content follows the flag on every set, including a repeat of the same value.
                Content = value ? "融" : null;
            }
        }
    }
}
