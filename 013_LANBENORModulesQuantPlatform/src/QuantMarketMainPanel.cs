/*
 * Fetches today's strategy list from IQuantMarketService on every activation. It also fetches
 * after a five-second wait whenever the socket reports a registered connection. Each result gets
 * thumbnails on the UI thread, is put into DataSource and is broadcast through the Messenger under
 * the StrategyInfoChanged token for the detail view. Clicking a strategy's button or profit chart
 * sends that strategy and a copy of the list to the Quant_Deatil module by crosslink.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    ///     QuantMarketMainPanel.xaml 的交互逻辑
    /// </summary>
    public partial class QuantMarketMainPanel : AIModuleBase
    {
        private ObservableCollection<StrategyInfo> _dataSource = new ObservableCollection<StrategyInfo>();
        /// <summary>
        /// Keys 1 to 5 map to three frozen brushes; 1 and 4 share one colour, 2 and 5 another.
        /// </summary>
        private Dictionary<int, Brush> _brushs = new Dictionary<int, Brush>();

        public QuantMarketMainPanel(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            this.InitializeComponent();
            this.SetSingletonID(windowId);
            this.DataContext = this;
            this.InitBrushMapping();

            // Keyed by InstanceId; OnModuleClosed removes the registration with the same key.
            SocketFactory.DefaultSocket.RegisterOnConnectChanged(this.InstanceId, OnConnectionChanged);
        }

        public ObservableCollection<StrategyInfo> DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; }
        }

        /// <summary>
        /// Acts only on the registered state and only once LayoutContent is set. The work is queued
        /// on the thread pool because RefreshData first sleeps five seconds, which would otherwise
        /// hold up the socket's callback.
        /// </summary>
        private void OnConnectionChanged(object sender, ConnectStatus e)
        {
            if (ConnectStatus.CONNECT_STATUS_REGISTERED == e && this.LayoutContent!= null)
            {
                ThreadPoolManager.QueueWorkItem(this.RefreshData);
            }
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }

        protected override void OnModuleClosed(RoutedEventArgs e)
        {
            SocketFactory.DefaultSocket.UnRegisterOnConnectChanged(this.InstanceId);
            base.OnModuleClosed(e);
        }

        protected override void OnModuleActived(RoutedEventArgs e)
        {
            base.OnModuleActived(e);
            this.DownloadStrategyInfo();
        }

        /// <summary>
        /// Frozen brushes are immutable and can be shared across threads. Dictionary.Add throws on
        /// a repeated key, so this runs once per panel, from the constructor.
        /// </summary>
        private void InitBrushMapping()
        {
            var brush_up = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#0090de"));
            var brush_test = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#f66100"));
            var brush_usable = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#965fc5"));
            brush_up.Freeze();
            brush_test.Freeze();
            brush_usable.Freeze();
            this._brushs.Add(1, brush_up);
            this._brushs.Add(2, brush_test);
            this._brushs.Add(3, brush_usable);
            this._brushs.Add(4, brush_up);
            this._brushs.Add(5, brush_test);
        }

        private void RefreshData()
        {
            Thread.Sleep(5000);//等待5秒
            this.DownloadStrategyInfo();
        }

        /// <summary>
        /// Sends the button's StrategyInfo Tag with false, so the detail view keeps its current
        /// tab.
        /// </summary>
        private void OnShowDetail(object sender, RoutedEventArgs e)
        {
            var item = sender as UIElement;
            if (item == null)
            {
                return;
            }
            if (item is Button button && button.Tag is StrategyInfo model)
            {
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Quant_Deatil, new Tuple<StrategyInfo, List<StrategyInfo>, bool>(model, DataSource.ToList(), false), true);
            }
        }

        /// <summary>
        /// Same message as the button but with true, so the detail view switches to its second tab.
        /// </summary>
        private void OnShowDetail(object sender, MouseButtonEventArgs e)
        {
            var item = sender as UIElement;
            if (item == null)
            {
                return;
            }
            if (item is ProfitChart chart && chart.DataStruct is StrategyInfo model)
            {
                Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Quant_Deatil, new Tuple<StrategyInfo, List<StrategyInfo>, bool>(model, DataSource.ToList(), true), true);
            }
        }

        /// <summary>
        /// Copies the wheel delta into a new MouseWheelEvent raised on contentGrid, with
        /// contentGrid as its source.
        /// </summary>
        private void OnMouseWheel(object sender, MouseWheelEventArgs e)
        {
            var e2 = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            e2.RoutedEvent = UIElement.MouseWheelEvent;
            e2.Source = this.contentGrid;
            this.contentGrid.RaiseEvent(e2);
        }
        /// <summary>
        /// The date sent is today's local date written as yyyyMMdd digits and read as an integer;
        /// the reply comes through OnStrategyInfoChanged.
        /// </summary>
        private void DownloadStrategyInfo()
        {
            var lastTradeDay = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
            var dataServices = DataCenterContext.Get<IQuantMarketService>();
            dataServices.GetStrategyInfoAsync(new StrategyInfoReq { iTradingDate = lastTradeDay }, this.OnStrategyInfoChanged);
        }
        private void OnStrategyInfoChanged(Response<StrategyInfoRsp> downloadResponse)
        {
            // Only a zero ErrorCode with data is handled; any other reply leaves the list
            // unchanged.
            if (downloadResponse.ErrorCode == 0 && downloadResponse.Data != null)
            {
                // The pictures are made on the panel's thread, which draws them (an image not frozen
                // belongs to the thread that made it; this callback runs on the socket's).
                this.Dispatcher.BeginInvoke(new Action(() => {
                downloadResponse.Data.vInfo?.ForEach(data =>
                {
                    var bitmapImageSource = new BitmapImage();
                    try
                    {
                        // The image is decoded 250 pixels wide. A null or malformed sPicUrl makes
                        // the Uri constructor throw, and the packaged default icon is used
                        // instead.
                        bitmapImageSource.DecodePixelWidth = 250;
                        bitmapImageSource.BeginInit();
                        bitmapImageSource.UriSource = new Uri(data.sPicUrl);
                        bitmapImageSource.EndInit();
                    }
                    catch (Exception e)
                    {
                        bitmapImageSource = new BitmapImage();
                        bitmapImageSource.DecodePixelHeight = 250;
                        bitmapImageSource.BeginInit();
                        bitmapImageSource.UriSource = new Uri(@"pack://application:,,,/LANBENOR.Ressources;component/Images/QuantPlatform/default_icon.png");
                        bitmapImageSource.EndInit();
                    }
                    data.UrlToImage = bitmapImageSource;
                });
                    var infoList = downloadResponse.Data.vInfo;
                    // A list flagged by ObjectExtensions.IsNull leaves DataSource and the detail
                    // view unchanged.
                    if (ObjectExtensions.IsNull(infoList))
                    {
                        return;
                    }

                    DataSource.UpdateEx(infoList);

                    // The detail view is notified only while DataSource holds items.
                    if (DataSource.Count > 0)
                    {
                        GalaSoft.MvvmLight.Messaging.Messenger.Default.Send(infoList, "StrategyInfoChanged");
                    }
                }));
            }
        }
    }
}
