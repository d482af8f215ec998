/*
 * Code-behind for a ranking grid view whose data, sorting and timer live in its ViewModel. The
 * first Loaded event wires the grid to the ViewModel's strategy and subscribes to visibility,
 * quote-socket connection, small K-line type and permission changes. Selecting a row stores it,
 * updates OwnPlate and both charts, and raises StockChanged. Double-clicking sends the row and its
 * list to the IndividualShare module, then requests a sort snapshot that refreshes matching rows.
 * Radio buttons switch the sort set, and a reconnect resubscribes the ViewModel after a
 * five-second wait.
 */
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using LANBENOR.ControlsLibrary;
using LANBENOR.ControlsLibrary.Charts;

namespace LANBENOR.Modules.Discovery
{
    /// <summary>
    /// LgtRank.xaml 的交互逻辑
    /// </summary>
    public partial class LgtRank : AIModuleBase, ITabItemStockNotification
    {
        /// <summary>
        /// Starts true and is cleared on the first Loaded, so the wiring in LgtRank_Loaded runs
        /// once per instance even though WPF raises Loaded again whenever the view re-enters the
        /// visual tree.
        /// </summary>
        bool isMVVMLoaded = true;

        public event GenericRoutedEventHandler<MQuote> StockChanged;
        /// <summary>
        /// Sent unchanged as vReqField in every sort request built by QuoteSub.
        /// </summary>
        List<int> mReqFields = new List<int> { 0, 2 };

        /// <summary>
        /// Gets a new Guid on each double-click, the same value the sent message carries as
        /// ListDataGuid.
        /// </summary>
        string pushID;
        public LgtRank()
        {
            InitializeComponent();
            // Unsubscribing first keeps exactly one handler attached.
            Loaded -= LgtRank_Loaded;
            Loaded += LgtRank_Loaded;
        }

        public LgtRank(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            Loaded -= LgtRank_Loaded;
            Loaded += LgtRank_Loaded;
            this.SetSingletonID(windowId);
        }

        private void LgtRank_Loaded(object sender, RoutedEventArgs e)
        {
            if (isMVVMLoaded)
            {
                isMVVMLoaded = false;
                // The grid receives the ViewModel's strategy before the ViewModel is loaded with
                // that grid.
                this.QuoteQrgGrid.Strategy = this.ViewModel?.LgtRankGridStrategy;
                this.ViewModel.LoadViewModel(this.QuoteQrgGrid);
                this.IsVisibleChanged -= LgtRank_IsVisibleChanged;
                this.IsVisibleChanged += LgtRank_IsVisibleChanged;

                //连接成功自动推送
                SocketFactory.QuoteSocket.RegisterOnConnectChanged(Guid.NewGuid(), LgtRank_OnConnectChanged);
                this.smallKline.OnLineTypeChangedNotify += LgtRank_OnLineTypeChangedNotify;

                //权限更新通知
                PermissionManager.Instance.PermissionUpdated += LgtRank_PermissionUpdated;
            }
        }

        /// <summary>
        /// The ViewModel's timer runs while the view is visible and is paused through WaitTimer
        /// while it is hidden. NewValue is a boxed bool, hence Equals(true).
        /// </summary>
        private void LgtRank_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue.Equals(true))
            {
                this.ViewModel?.StartTimer();
            }
            else
            {
                this.ViewModel?.WaitTimer();
            }
        }

        private void LgtRank_Loaded()
        {
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }

        private void RankType_Checked(object sender, RoutedEventArgs e)
        {
            SEC_HSHK_SORT_SET type;
            // The Tag holds the numeric value of SEC_HSHK_SORT_SET, which Enum.TryParse accepts. A
            // tag that does not parse does nothing. With no sorted column the default field is asked
            // for in descending order, as on the first load.
            if (Enum.TryParse((sender as RadioButton).Tag.ToString(), out type))
            {
                this.ViewModel?.SetHSState(QuoteQrgGrid, type, QuoteQrgGrid.SortedColumn?.SortMemberPath, QuoteQrgGrid.SortedColumn?.SortDirection != ListSortDirection.Ascending);
            }
        }

        private void QuoteQrgGrid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            //发布
            var req = "";

            // The message carries the double-clicked snapshot, the whole stock list and an empty
            // Tag.
            var mMsgContent = new MMsgContent(
                   e.QuoteSnapshot,
                   SenderType.LongTigerRank,
                   e.StockList)

            {
                Tag = req,
            };

            mMsgContent.ListDataGuid = pushID = Guid.NewGuid().ToString();
            mMsgContent.ListDataHandle = ListDataHandleType.Add;
            CrosslinkManager.Instance.Send(ModuleIdEnum.IndividualShare, mMsgContent, true);

            Application.Current.Dispatcher?.BeginInvoke(new Action(() =>
            {
            }), DispatcherPriority.ContextIdle, new object[0]);
            // After the hand-off, a sort snapshot is requested to refresh the rows already in the
            // grid.
            QuoteSub();
        }

        private void QuoteQrgGrid_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // A selection without a snapshot changes nothing, so the charts keep showing the last
            // stock.
            if (e.QuoteSnapshot == null)
                return;

            base.mQuote = e.QuoteSnapshot;
            base.mQuotes = e.StockList;

            // Only the code and name are copied into the MQuote passed to OwnPlate.
            var quoteConvertToMQuote = new MQuote()
            {
                SecCode = e.QuoteSnapshot.SecCode,
                Snapshot = new SecQuote()
                {
                    sDtSecCode = e.QuoteSnapshot.SecCode,
                    sSecName = e.QuoteSnapshot.StockName
                }
            };
            OwnPlate.UpdateOwnPlate(new QuoteEventArgs(quoteConvertToMQuote), false);
            //排行列表选中后单选推送
            StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));

            kLineChart.BaseStockInfo = new SecQuote()
            {
                sDtSecCode = quoteConvertToMQuote.SecCode,
                sSecName = quoteConvertToMQuote.StockName
            };
            smallKline.BaseStockInfo = new SecQuote()
            {
                sDtSecCode = quoteConvertToMQuote.SecCode,
                sSecName = quoteConvertToMQuote.StockName
            };
            // Reapplies the indicator set for the current line type to the newly chosen stock.
            this.LgtRank_OnLineTypeChangedNotify(smallKline.LineType);
        }

        private void FilterBtn_Click(object sender, RoutedEventArgs e)
        {
            this.ViewModel.FilterSecCode(QuoteQrgGrid);
        }

        private void LgtRank_OnConnectChanged(object sender, ConnectStatus e)
        {
            // Only a Connected status acts. The work goes to the thread pool because
            // LgtRankConnected blocks for five seconds.
            if (e == ConnectStatus.Connected)
            {
                ThreadPoolManager.QueueWorkItem(()=>
                {
                    LgtRankConnected();
                });
            }
        }

        private void QuoteSub()
        {
            // SecState is the field when no column is sorted. If a sorted column's SortMemberPath
            // is not a member name or number of SEC_HSHK_SORT_FIELD, TryParse fails and leaves
            // field at the enum's zero value rather than SecState.
            SEC_HSHK_SORT_FIELD field = SEC_HSHK_SORT_FIELD.SecState;
            Enum.TryParse(QuoteQrgGrid.SortedColumn == null ?
                field.ToString()
                : QuoteQrgGrid.SortedColumn.SortMemberPath, out field);

            // eSortDir is 1 only for an ascending column and 0 otherwise, including when nothing
            // is sorted.
            var minSortReq = new HSHKSortReq()
            {
                eSortDir = QuoteQrgGrid.SortedColumn?.SortDirection == ListSortDirection.Ascending ? 1 : 0,
                eSortField = (int)field,
                iStartIdx = 0,
                iWantNum = 0,
                vReqField = mReqFields,
                iSortSet = 3,
            };
            // Each returned entry is matched to a grid row by SecCode with a linear scan. Codes
            // missing from the grid are dropped, and no rows are added.
            DataCenterContext.Get<IQuoteService>().GetHSHKSort(minSortReq, rsp =>
            {
                if (rsp?.IsSuccess ?? false)
                {
                    foreach (HSHKSortDesc data in rsp.Data.vHSHKSortDesc)
                    {
                        var item = QuoteQrgGrid.DataSource?.Cast<IStock>()?.FirstOrDefault(x => x.SecCode == data.sSecCode);
                        if (item == null) continue;
                        var model = item as LgtRankGridModel;
                        if (model == null) continue;
                        // SetData rewrites every display field of the row. The PushTag bump below
                        // then cycles from 0 to 101 (100 becomes 101, and 101 becomes 0), so its
                        // value changes on each push.
                        model.SetData(data);
                        //交由外部查看变化
                        model.PushTag = model.PushTag > 100 ? 0 : model.PushTag + 1;
                    }
                }
            });
        }

        private void LgtRank_OnLineTypeChangedNotify(E_K_LINE_TYPE obj)
        {
            // FIVE_DAY adds MA and VOL. Any other type removes only VOL, so an MA added earlier
            // stays.
            if (obj == E_K_LINE_TYPE.FIVE_DAY)
            {
                this.smallKline.AddChartForSmallChart("MA");
                this.smallKline.AddChartForSmallChart("VOL");
            }
            else
            {
                this.smallKline.RemoveChartForSmallChart("VOL");
            }
        }

        private void LgtRank_PermissionUpdated(object sender, List<ProductPermission> e)//权限变化或者更新，请求数据重新渲染
        {
            // The work is queued on the view's dispatcher at Background priority. The grid is
            // refiltered, then every row's PushTag is bumped with the same 0 to 101 cycle as in
            // QuoteSub.
            this.Dispatcher.InvokeAsync(new Action(() =>
            {
                this.ViewModel.FilterSecCode(QuoteQrgGrid);
                // The pattern match skips null entries and entries that are not LgtRankGridModel.
                foreach (IStock item in this.ViewModel?.LgtRankGridStrategy.DataSource)
                {
                    if (item != null && item is LgtRankGridModel model)
                    {
                        model.PushTag = model.PushTag > 100 ? 0 : model.PushTag + 1;
                    }
                }
            }), DispatcherPriority.Background);
        }

        private void LgtRankConnected()
        {
            // Runs on a pool thread and waits five seconds after the connection comes up before
            // the ViewModel resubscribes.
            System.Threading.Thread.Sleep(5000);
            try
            {
                var push = this.ViewModel.StrategySub();
                Dispatcher.InvokeAsync(() =>
                {
                });
            }
            catch (Exception ex)
            {
                // Errors from the resubscription are logged and not rethrown, so nothing escapes
                // the pool thread.
                LoggerHelper.Logger.Error(ex);
            }
        }
    }
}
