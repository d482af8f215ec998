/*
 * Event data for a security picked in the keyboard helper, with its matching handler delegate;
 * StockInfo is set once in the constructor.
 */
using System;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    public delegate void QuoteKeyboardEventHandler(object sender, QuoteKeyboardEventArgs e);

    /// <summary>
    /// 键盘精灵选中一只证券
    /// </summary>
    public class QuoteKeyboardEventArgs : EventArgs
    {
        public QuoteKeyboardEventArgs(SecInfo stockInfo)
        {
            StockInfo = stockInfo;
        }

        public SecInfo StockInfo { get; private set; }
    }
}
