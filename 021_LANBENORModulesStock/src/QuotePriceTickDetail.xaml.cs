/*
 * Shows a per-price breakdown of trades for one security: a history load through the quote
 * service, kept current by quote pushes. A crosslinked message picks the security. The control
 * asks GetPriceTickAsync for price-tick data and hands it to QuotePriceTickData to build the item
 * models. It then subscribes either to Level1 quotes, or to Level2 quotes plus Level2
 * transactions, depending on the quote's level. Every result list goes through UpdateLayoutData,
 * which stores it as the latest cache and applies it on the UI thread. A three-second timer
 * reapplies the cache while a grid column is sorted, and reconnects or quote level changes rebuild
 * both the data and the subscriptions.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using LANBENOR.Modules.Stock.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QuotePriceTickDetail.xaml 的交互逻辑
    /// </summary>
    public partial class QuotePriceTickDetail : AIModuleBase
    {
        /// <summary>
        /// Shows "--" until a crosslinked message sets the code; StockName below uses the same
        /// default.
        /// </summary>
        public static readonly DependencyProperty StockCodeProperty = DependencyProperty.Register("StockCode", typeof(string), typeof(QuotePriceTickDetail), new PropertyMetadata("--"));

        public string StockCode
        {
            get { return (string)GetValue(StockCodeProperty); }
            set { SetValue(StockCodeProperty, value); }
        }

        public static readonly DependencyProperty StockNameProperty = DependencyProperty.Register("StockName", typeof(string), typeof(QuotePriceTickDetail), new PropertyMetadata("--"));

        public string StockName
        {
            get { return (string)GetValue(StockNameProperty); }
            set { SetValue(StockNameProperty, value); }
        }
        /// <summary>
        /// Code of the security shown before the latest crosslinked message; while it is null or
        /// empty, SubscribeQuote and the ETF and index branch unsubscribe nothing.
        /// </summary>
        private string _oldSecCode;

        private QuotePriceTickData _priceTickData;
        private DispatcherTimer _sortTimer;
        /// <summary>
        /// Holds the last non-null list passed to UpdateLayoutData, so a call with no argument
        /// reapplies this list instead of clearing the grid.
        /// </summary>
        private List<QuotePriceTickItemModel> _priceTickDataCache;

        /// <summary>
        /// Last Level2 snapshot push, kept only to notice when a push falls on a different date
        /// from the one before it.
        /// </summary>
        private SecQuote _preQuote;

        private ObservableCollection<QuotePriceTickItemModel> _priceTickList;

        /// <summary>
        /// 价格单元列表
        /// </summary>
        public ObservableCollection<QuotePriceTickItemModel> PriceTickList
        {
            get
            {
                return _priceTickList;
            }
            set
            {
                _priceTickList = value;
                OnPropertyChanged("PriceTickList");
            }
        }

        /// <summary>
        /// Default grid order, largest VolumePct first; only the moduleId constructor adds it to
        /// the grid.
        /// </summary>
        private SortDescription _sortDescription = new SortDescription("VolumePct", ListSortDirection.Descending);
        /// <summary>
        /// Sets up only the list, the data holder and the DataContext; it registers no connection
        /// or quote-level handlers and creates no sort timer or cache.
        /// </summary>
        public QuotePriceTickDetail()
        {
            InitializeComponent();
            _priceTickData = new QuotePriceTickData();
            PriceTickList = new ObservableCollection<QuotePriceTickItemModel>();
            this.DataContext = this;
        }

        public QuotePriceTickDetail(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            SetSingletonID(windowId);
            PriceTickList = new ObservableCollection<QuotePriceTickItemModel>();
            _priceTickData = new QuotePriceTickData();
            this.DataContext = this;

            // A reconnect and a quote level change both end in HandleReconnect; the connection
            // handler is registered under this module's InstanceId.
            SocketFactory.QuoteSocket.RegisterOnConnectChanged(InstanceId, OnConnectionChange);
            DataCenterContext.QuoteLevelChanged += DataCenterContext_QuoteLevelChanged;
            _priceTickDataCache = new List<QuotePriceTickItemModel>();
            PART_PriceTickDetail.Items.SortDescriptions.Add(_sortDescription);
            // Fires every 3 seconds on this control's Dispatcher at Background priority. It is
            // started here, and module activation and deactivation start and stop it.
            _sortTimer = new DispatcherTimer(TimeSpan.FromSeconds(3), DispatcherPriority.Background, HandleSortEvent, Dispatcher);
            _sortTimer.Start();
        }

        protected override void OnModuleActived(RoutedEventArgs e)
        {
            base.OnModuleActived(e);
            _sortTimer.Start();
        }
        protected override void OnModuleDeactived(RoutedEventArgs e)
        {
            base.OnModuleDeactived(e);
            _sortTimer.Stop();
        }
        /// <summary>
        /// Checks the columns in order and stops at the first one that has a sort direction, so the
        /// cache is reapplied at most once per tick and not at all while no column is sorted.
        /// </summary>
        private void HandleSortEvent(object sender, EventArgs e)
        {
            foreach (var column in PART_PriceTickDetail.Columns)
            {
                if (column.SortDirection != null)
                {
                    UpdateLayoutData();
                    return;
                }
            }
        }

        /// <summary>
        /// Ignores any message whose content is not an MMsgContent carrying a quote snapshot.
        /// </summary>
        public override void OnCrosslinkedMsg(IMessage msg)
        {
            if (msg == null)
            {
                return;
            }
            MMsgContent content = msg.MsgContent as MMsgContent;
            if (content != null && content.Quote != null && content.Quote.Snapshot != null)
            {
                // Keeps the previous security's code before switching, so SubscribeQuote and the
                // ETF and index branch below can unsubscribe it.
                _oldSecCode = _priceTickData.SecCode;
                SecQuote quote = content.Quote.Snapshot;

                StockName = quote.sSecName;
                StockCode = quote.StockCode;

                // ETFs and indexes get no price-tick history and no live subscription. Their list
                // is emptied instead, and the previous security's subscriptions are dropped.
                if (quote.StockType == E_SEC_TYPE.ES_ETF || quote.StockType == E_SEC_TYPE.ES_INDEX)
                {
                    if (!string.IsNullOrEmpty(_oldSecCode))
                    {
                        QuoteCore.UnSubscribe(_oldSecCode, this, null, QuoteLevel.Level1);
                        QuoteCore.UnSubscribe(_oldSecCode, this, null, QuoteLevel.Level2);
                        QuoteCore.UnSubscribeL2Trans(_oldSecCode, this);
                    }
                    // Gives the data holder the new quote with no tick data, and the empty list
                    // then replaces both the cache and the grid's rows.
                    _priceTickData.InitData(null, quote);
                    UpdateLayoutData(new List<QuotePriceTickItemModel>());//清空
                }
                else
                {
                    // Starts the history request before subscribing; both use the snapshot's
                    // sDtSecCode.
                    GetPriceTickData(quote);
                    SubscribeQuote(quote);
                }
            }
        }

        private void DataCenterContext_QuoteLevelChanged(Core.QuoteLevelEventArgs obj)
        {
            HandleReconnect();
        }

        private void OnConnectionChange(object sender, ConnectStatus e)
        {
            if (e == ConnectStatus.ReConnected)
            {
                HandleReconnect();
            }
        }
        /// <summary>
        /// Waits 5 seconds on a pool thread and then redoes the work for the security already
        /// shown: it fetches that security's quote at the current level, reloads its history and
        /// subscribes again.
        /// </summary>
        private void HandleReconnect()
        {
            ThreadPoolManager.QueueWorkItem(new Amib.Threading.Action(() =>
            {
                Thread.Sleep(5000);
                // The quote level may just have changed, so the current security is dropped at
                // the level no longer in force. Its subscription at the level now in force stays,
                // as dropping it could undo the resubscription below.
                if (DataCenterContext.QuoteLevel == QuoteLevel.Level1)
                {
                    QuoteCore.UnSubscribe(_priceTickData.SecCode, this, null, QuoteLevel.Level2);
                    QuoteCore.UnSubscribeL2Trans(_priceTickData.SecCode, this);
                }
                else
                {
                    QuoteCore.UnSubscribe(_priceTickData.SecCode, this, null, QuoteLevel.Level1);
                }

                LoggerHelper.Logger.Info("【Reconnected PriceTickDetail 取消订阅】:" + _priceTickData.SecCode);

                var changedQuote = QuoteCore.GetQuote(_priceTickData.SecCode, DataCenterContext.QuoteLevel, false);
                GetPriceTickData(changedQuote);
                SubscribeQuote(changedQuote);
            }));
        }

        /// <summary>
        /// A Level1 quote gets one subscription whose pushes go through HandleL1Quote. Any other
        /// level gets a snapshot subscription that only watches for a date change, and a
        /// transaction subscription that feeds HandleL2Quote. Both subscribe at
        /// DataCenterContext.QuoteLevel.
        /// </summary>
        private void SubscribeQuote(SecQuote quote)
        {
            if (quote.QuoteLevel == QuoteLevel.Level1)
            {
                if (!string.IsNullOrEmpty(_oldSecCode))
                {
                    QuoteCore.UnSubscribe(_oldSecCode, this, null, QuoteLevel.Level1);
                }

                QuoteCore.Subscribe(quote.sDtSecCode, this, (pushQuote) =>
                {
                    var result = _priceTickData.HandleL1Quote(pushQuote);
                    UpdateLayoutData(result);
                }, DataCenterContext.QuoteLevel);
            }
            else
            {
                // Drops the previous code at both levels before the Level2 subscriptions are made.
                if (!string.IsNullOrEmpty(_oldSecCode))
                {
                    QuoteCore.UnSubscribe(_oldSecCode, this, null, QuoteLevel.Level1);
                    QuoteCore.UnSubscribe(_oldSecCode, this, null, QuoteLevel.Level2);
                }
                QuoteCore.Subscribe(quote.sDtSecCode, this, (pushQuote) =>
                {

                    // The first push only records _preQuote. If the stored push is from one day
                    // and the new push is from the next, the dates differ and HandleL2QuoteInit
                    // rebuilds the list for the new day.
                    if (_preQuote != null)
                    {
                        var nowDate = DateTimeUtil.GetDateTime(pushQuote.iTime);
                        var preDate = DateTimeUtil.GetDateTime(_preQuote.iTime);

                        if (nowDate.Date != preDate.Date)
                        {
                            var result = _priceTickData.HandleL2QuoteInit(pushQuote);
                            UpdateLayoutData(result);
                        }
                    }
                    _preQuote = pushQuote;
                }, DataCenterContext.QuoteLevel);

                // The previous code's transaction stream is dropped before the new one is
                // subscribed.
                if (!string.IsNullOrEmpty(_oldSecCode))
                {
                    QuoteCore.UnSubscribeL2Trans(_oldSecCode, this);
                }

                QuoteCore.SubscribeL2Trans(quote.sDtSecCode, this, (pushQuote) =>
                {
                    var result = _priceTickData.HandleL2Quote(pushQuote);
                    UpdateLayoutData(result);
                });
            }
        }

        private void GetPriceTickData(SecQuote quote)
        {
            if (quote == null)
            {
                return;
            }
            // The callback runs when the service answers; a null result passes null data on to
            // InitData.
            DataCenterContext.Get<IQuoteService>().GetPriceTickAsync(quote.sDtSecCode, 0, 10000, result =>
            {
                var data = _priceTickData.InitData(result?.Data, quote);
                UpdateLayoutData(data);
            });
        }

        /// <summary>
        /// Can be called from push callbacks and pool threads. It only swaps the cache here and
        /// leaves the grid update to the Dispatcher at Background priority. The queued update reads
        /// the cache when it runs, so a newer list stored before then is the one shown. Nothing is
        /// queued if Dispatcher is null.
        /// </summary>
        private void UpdateLayoutData(List<QuotePriceTickItemModel> data = null)
        {
            if (data != null)
            {
                _priceTickDataCache = data;
            }

            Dispatcher?.BeginInvoke(new Action(() =>
            {
                PriceTickList.UpdateEx(_priceTickDataCache);
            }), DispatcherPriority.Background);
        }
        #region PropertyChanged
        /// <summary>
        /// Raised for PriceTickList whenever its setter replaces the collection.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged == null)
            {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
