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
    }
}
