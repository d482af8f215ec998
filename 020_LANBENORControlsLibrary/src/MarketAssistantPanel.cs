using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 市场助手面板：勾选项、表格类型和选中股票变化时发出各自的事件
    /// </summary>
    public class MarketAssistantPanel : ContentControl
    {
        public static readonly RoutedEvent OnCheckedChangedEvent = EventManager.RegisterRoutedEvent(
            "OnCheckedChanged", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<IStock>), typeof(MarketAssistantPanel));

        public static readonly RoutedEvent OnDataGridChangedEvent = EventManager.RegisterRoutedEvent(
            "OnDataGridChanged", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MarketAssistantType>), typeof(MarketAssistantPanel));

        public static readonly RoutedEvent StockChangedEvent = EventManager.RegisterRoutedEvent(
            "StockChanged", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MQuote>), typeof(MarketAssistantPanel));

        public event GenericRoutedEventHandler<IStock> OnCheckedChanged
        {
            add { AddHandler(OnCheckedChangedEvent, value); }
            remove { RemoveHandler(OnCheckedChangedEvent, value); }
        }

        public event GenericRoutedEventHandler<MarketAssistantType> OnDataGridChanged
        {
            add { AddHandler(OnDataGridChangedEvent, value); }
            remove { RemoveHandler(OnDataGridChangedEvent, value); }
        }

        public event GenericRoutedEventHandler<MQuote> StockChanged
        {
            add { AddHandler(StockChangedEvent, value); }
            remove { RemoveHandler(StockChangedEvent, value); }
        }

        private bool _isSelectedLimitUpNum;

        /// <summary>
        /// 连板数勾选变化（true：选中了某个连板数）
        /// </summary>
        public event Action<bool> OnSelectedLimitUpNum;

        /// <summary>
        /// 表格取数的交易日（yyyy-MM-dd）
        /// </summary>
        public string Date { get; private set; }

        /// <summary>
        /// 是否开启叠加（叠加时勾选的股票进入叠加列表）
        /// </summary>
        public bool EnableOverlay { get; set; }

        /// <summary>过滤 ST 股</summary>
        public bool FilterSTStock { get; set; } = true;

        /// <summary>过滤新股</summary>
        public bool FilterNewStock { get; set; } = true;

        /// <summary>
        /// 当前表格里的股票（联动时随选中股票发出）
        /// </summary>
        public List<MQuote> mQuotes { get; set; } = new List<MQuote>();

        public void SetDate(string date)
        {
            Date = date;
        }

        public bool IsSelectedLimitUpNum()
        {
            return _isSelectedLimitUpNum;
        }

        /// <summary>
        /// 取消勾选 type 表格里的一只股票（叠加列表里移除的股票），发出 OnCheckedChanged
        /// </summary>
        public void UnSelectedStock(MarketAssistantType type, string secCode)
        {
            RaiseEvent(new GenericRoutedEventArgs<IStock>(new MarketAssistantModel { SecCode = secCode, IsChecked = false }, OnCheckedChangedEvent));
        }
    }
}
