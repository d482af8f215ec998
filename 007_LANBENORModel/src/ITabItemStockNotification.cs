/*
 * Tab content page contract: a StockChanged event carrying an MQuote, plus a settable current
 * quote and quote list.
 */
using LANBENOR.Model.ComponetModel;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// TabItem内容页，个股变动的通知接口
    /// </summary>
    public interface ITabItemStockNotification
    {
        event GenericRoutedEventHandler<MQuote> StockChanged;

        MQuote mQuote { get; set; }

        List<MQuote> mQuotes { get; set; }
    }
}
