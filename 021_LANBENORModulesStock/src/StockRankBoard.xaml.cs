/*
 * Shows a ranked table of one security's buy/sell signal results and reports which date range a
 * chosen row covers. InitStockMarketAchieve sends an asynchronous request. Its callback,
 * StockMarketAchieveRes, sorts the returned records by profit ratio, numbers them, and posts the
 * summary texts and rows to the UI thread through the Dispatcher. Choosing a row raises
 * NotifyStockMainPanel with that row's buy and sell dates. The QuoteViewModel used as DataContext
 * is looked up by SingletonID on the first Loaded event, so the ID should be set before the
 * control loads.
 */
using LANBENOR.Core;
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
using System.Windows.Documents;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// StockRankBoard.xaml 的交互逻辑
    /// </summary>
    public partial class StockRankBoard : UserControl, ISingleton
    {
        /// <summary>
        /// Subscribers are kept in the _OnNotifyStockMainPanel WeakEvent rather than in a delegate
        /// field, and Remove is given the delegate itself, so unsubscribing needs the same delegate
        /// instance that was added.
        /// </summary>
        public event EventHandler NotifyStockMainPanel
        {
            add => _OnNotifyStockMainPanel.Add(value, value.Invoke);
            remove => _OnNotifyStockMainPanel.Remove(value);
        }
        /// <summary>
        /// Called from datagrid_SelectionChanged. The args carry the row's buy date as iBeginDate
        /// and its sell date as iEndDate, in the int form the service returns.
        /// </summary>
        private void OnNotifyStockMainPanel(int iBeginDate, int iEndDate)
        {
            _OnNotifyStockMainPanel?.Invoke(this, new SignalEventArgs()
            {
                iBeginDate = iBeginDate,
                iEndDate = iEndDate,
            });
        }
        public string SingletonID { get; set; }
        /// <summary>
        /// A repeated ID is ignored. Before the first Loaded event only the property is stored,
        /// because no view model has been fetched yet. After that, Replace is called with the old
        /// and new IDs before the property changes, so it still receives the old one.
        /// </summary>
        public void SetSingletonID(string singletonId)
        {
            if (singletonId == SingletonID)
            {
                return;
            }
            if (!_isFirstLoad)
            {
                SingletonManager<QuoteViewModel>.Replace(SingletonID, singletonId);
            }
            SingletonID = singletonId;
        }
        private bool _isFirstLoad = true;
        private QuoteViewModel _viewModel;
        public ObservableCollection<StockAchieveBaseModel> vStockAchieve { get; } = new ObservableCollection<StockAchieveBaseModel>();
        private readonly WeakEvent<SignalEventArgs> _OnNotifyStockMainPanel = new WeakEvent<SignalEventArgs>();
        /// <summary>
        /// Not readonly because SpinLock is a mutable struct; a readonly field would give each
        /// TryEnter and Exit call its own copy.
        /// </summary>
        private SpinLock _spinLock;

        public StockRankBoard()
        {
            InitializeComponent();
            this.Loaded -= StockRankBoard_Loaded;
            this.Loaded += StockRankBoard_Loaded;
            // The grid reads vStockAchieve directly, so its rows come from this collection and not
            // from the DataContext view model.
            this.datagrid.ItemsSource = vStockAchieve;
        }
        private void StockRankBoard_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again whenever the control re-enters the visual tree. The flag makes
            // the view model lookup and DataContext assignment happen only once.
            if (_isFirstLoad)
            {
                _viewModel = SingletonManager<QuoteViewModel>.Instance(SingletonID);
                _viewModel._dispatcher = this.Dispatcher;
                this.DataContext = _viewModel;
                _isFirstLoad = false;
            }
        }
        private void SelfButton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing if the control was never loaded, since _viewModel is only set in
            // StockRankBoard_Loaded.
            _viewModel?.SaveSelfStock();
        }

        /// <summary>
        /// A null response, a nonzero ErrorCode or null Data all fall through to the placeholder
        /// branch at the end. A null or empty vAchieveBase still takes the success branch and shows
        /// the summary above an empty table.
        /// </summary>
        private void StockMarketAchieveRes(Response<SignalStockAchieveRsp> result)
        {
            if (result != null)
            {
                if (result.ErrorCode == 0)
                {
                    var data = result.Data;
                    if (data != null)
                    {
                        List<StockAchieveBaseModel> targetList = new List<StockAchieveBaseModel>();
                        if (!data.vAchieveBase.IsNull())
                        {
                            // Rows are ranked by profit ratio, highest first, and Num is the
                            // 1-based rank. For example, ratios 0.05, 0.12 and -0.03 become row 1
                            // (0.12), row 2 (0.05) and row 3 (-0.03).
                            var list = data.vAchieveBase.OrderByDescending(f => f.fProfitRatio).ToList();
                            for (int i = 0; i < list.Count; i++)
                            {
                                targetList.Add(new StockAchieveBaseModel()
                                {
                                    Num = i + 1,
                                    iBuyDate = list[i].iBuyDate,
                                    iSellData = list[i].iSellData,
                                    fProfitRatio = list[i].fProfitRatio,
                                });
                            }
                        }
                        // The response and the built list are passed in as arguments for the
                        // UI-thread delegate. The P2 format shows a ratio as a percentage with two
                        // decimals, so 0.1234 becomes 12.34% (spacing depends on culture).
                        Dispatcher.BeginInvoke(new Action<SignalStockAchieveRsp, List<StockAchieveBaseModel>>((rdata, list) =>
                        {
                            LockAction(() =>
                            {
                                this.StriderCountRun.Text = rdata.iStriderCount.ToString();
                                this.SuccRatioRun.Text = rdata.fSuccRatio.ToString("P2");
                                this.ProfitRatioRun.Text = rdata.fProfitRatio.ToString("P2");
                                this.BeginRun.Text = rdata.iDateBegin.ToString();
                                this.EndRun.Text = rdata.iDateEnd.ToString();
                                this.NullDataTipTxt.Show(list.IsNull());
                                this.timeTextBlock.Show(!list.IsNull());
                                vStockAchieve.UpdateEx(list);
                            });
                        }), data, targetList);
                        return;
                    }
                }
            }
            // Failure path: every summary run shows "--", the date line is collapsed, the no-data
            // tip is shown and the table is emptied.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                LockAction(() =>
                {
                    this.NullDataTipTxt.Show();
                    this.BeginRun.Text = this.EndRun.Text = this.StriderCountRun.Text
                    = this.SuccRatioRun.Text = this.ProfitRatioRun.Text = "--";
                    this.timeTextBlock.Collapse();
                    vStockAchieve.Clear();
                });
            }));
        }
        /// <summary>
        /// TryEnter without a timeout does not wait for the lock. Exit is called only when
        /// lockTaken reports that the lock was acquired.
        /// </summary>
        private void LockAction(Action action)
        {
            var lockTaken = false;
            try
            {
                _spinLock.TryEnter(ref lockTaken);
                action?.Invoke();
            }
            finally
            {
                if (lockTaken)
                {
                    _spinLock.Exit();
                }
            }
        }

        /// <summary>
        /// The result arrives later in StockMarketAchieveRes, so the control keeps its previous
        /// contents until then. The enum is sent as its int value.
        /// </summary>
        public void InitStockMarketAchieve(string sDtSeccode, E_ACHIEVE_TYPE eAchieveType)
        {
            var req = new SignalStockAchieveReq()
            {
                sCode = sDtSeccode,
                eAchieveType = (int)eAchieveType
            };
            var client = DataCenterContext.Get<IStockMarketAchieve>(null);
            client.GetSignalStockAchieveInfoAsync(req, StockMarketAchieveRes);
        }

        /// <summary>
        /// Only the first newly selected item is used. A deselection with no added items, or an
        /// item of another type, raises nothing.
        /// </summary>
        private void datagrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                var addedItem = e.AddedItems[0] as StockAchieveBaseModel;
                if (addedItem == null)
                {
                    return;
                }
                this.OnNotifyStockMainPanel(addedItem.iBuyDate, addedItem.iSellData);
            }
        }
    }
    /// <summary>
    /// Row model for the ranking grid. Each notifying setter raises PropertyChanged on every
    /// assignment, even when the value does not change, and SecCode does not notify at all.
    /// </summary>
    public sealed class StockAchieveBaseModel : ViewModelBase
    {
        private int _Num;
        private string _sStockName;
        private int _iBuyDate;
        private int _iSellData;
        private float _fProfitRatio;
        private int _iHoldStockDays;

        public string SecCode { get; set; }
        public int Num { get => _Num; set { _Num = value; OnPropertyChanged(nameof(Num)); } }
        public string sStockName { get => _sStockName; set { _sStockName = value; OnPropertyChanged(nameof(sStockName)); } }
        /// <summary>
        /// 买入日期
        /// </summary>
        public int iBuyDate { get => _iBuyDate; set { _iBuyDate = value; OnPropertyChanged(nameof(iBuyDate)); } }
        /// <summary>
        /// 抛售日期
        /// </summary>
        public int iSellData { get => _iSellData; set { _iSellData = value; OnPropertyChanged(nameof(iSellData)); } }
        /// <summary>
        /// 买卖利润比例
        /// </summary>
        public float fProfitRatio { get => _fProfitRatio; set { _fProfitRatio = value; OnPropertyChanged(nameof(fProfitRatio)); } }
        /// <summary>
        /// 持股的交易日
        /// </summary>
        public int iHoldStockDays { get => _iHoldStockDays; set { _iHoldStockDays = value; OnPropertyChanged(nameof(iHoldStockDays)); } }
    }
    public class SignalEventArgs : EventArgs
    {
        public int iBeginDate { get; set; }
        public int iEndDate { get; set; }
    }
}
