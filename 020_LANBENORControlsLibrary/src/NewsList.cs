using System.Windows;
using System.Windows.Controls;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.Enum;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 资讯列表（新闻/公告/研报，由 ModuleType 区分）：选中一条发出 NewsListSelected，滚到底部发出 ScrollToBottom
    /// </summary>
    public class NewsList : ListBox
    {
        public static readonly DependencyProperty ModuleTypeProperty =
            DependencyProperty.Register("ModuleType", typeof(ModuleTypeEnum), typeof(NewsList), new PropertyMetadata(ModuleTypeEnum.Announcement));

        public static readonly RoutedEvent NewsListSelectedEvent = EventManager.RegisterRoutedEvent(
            "NewsListSelected", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MNews>), typeof(NewsList));

        public static readonly RoutedEvent ScrollToBottomEvent = EventManager.RegisterRoutedEvent(
            "ScrollToBottom", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(NewsList));

        public NewsList()
        {
            AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler((s, e) =>
            {
                if (ScrollBottom.Reached(e))
                    RaiseEvent(new GenericRoutedEventArgs<object>(ModuleType, ScrollToBottomEvent));
            }));
        }

        public ModuleTypeEnum ModuleType
        {
            get { return (ModuleTypeEnum)GetValue(ModuleTypeProperty); }
            set { SetValue(ModuleTypeProperty, value); }
        }

        /// <summary>
        /// 已载入的资讯（即 ItemsSource）
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<MNews> DataSource
        {
            get { return ItemsSource as System.Collections.ObjectModel.ObservableCollection<MNews>; }
            set { ItemsSource = value; }
        }

        /// <summary>
        /// 正在加载下一页时为 true，载入完成后复位
        /// </summary>
        public bool IsLoadingData { get; set; }

        /// <summary>
        /// 本列表资讯所属证券代码（单只证券时）
        /// </summary>
        public string StockCode { get; set; }

        public event GenericRoutedEventHandler<MNews> NewsListSelected
        {
            add { AddHandler(NewsListSelectedEvent, value); }
            remove { RemoveHandler(NewsListSelectedEvent, value); }
        }

        public event GenericRoutedEventHandler<object> ScrollToBottom
        {
            add { AddHandler(ScrollToBottomEvent, value); }
            remove { RemoveHandler(ScrollToBottomEvent, value); }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItem is MNews news)
                RaiseEvent(new GenericRoutedEventArgs<MNews>(news, NewsListSelectedEvent));
        }
    }
}
