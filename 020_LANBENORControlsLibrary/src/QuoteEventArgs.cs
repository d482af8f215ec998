/*
 * Carries the selected quote, the list it came from and extra tracking fields with a routed quote
 * event; QuoteEventHandler is the matching handler type.
 */
using System.Collections.Generic;
using System.Windows;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 行情表格/指数条的事件参数：当前选中的行情快照和所在列表
    /// </summary>
    public class QuoteEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Used when raising through RaiseEvent, which needs the routed event and the source
        /// already set.
        /// </summary>
        public QuoteEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }

        public QuoteEventArgs()
        {
        }

        /// <summary>
        /// 选中的行情、所属路由事件和所在列表
        /// </summary>
        public QuoteEventArgs(MQuote quote, RoutedEvent routedEvent = null, List<MQuote> list = null) : base(routedEvent)
        {
            QuoteSnapshot = quote;
            StockList = list;
        }

        public MQuote QuoteSnapshot { get; set; }

        public List<MQuote> StockList { get; set; }

        public string EventId { get; set; }

        public BuryPoint_EventType EventType { get; set; }

        public string Other { get; set; }

        /// <summary>
        /// 指数栏冻结（停止滚动）时为 true
        /// </summary>
        public bool IsFreeze { get; set; }
    }

    public delegate void QuoteEventHandler(object sender, QuoteEventArgs e);
}
