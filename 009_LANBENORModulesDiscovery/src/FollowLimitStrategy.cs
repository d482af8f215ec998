/*
 * Backs a quote grid of limit-strategy stocks. It fetches a stock pool, turns each entry into a
 * TopRelateStockModel, shows the SH and SZ ones in DataSource, and keeps them live by routing
 * quote snapshots to the matching model. GetPoolData handles the response on a worker thread and
 * swaps StockDic. It then hands the rows to the UI dispatcher, where DataSource is updated and
 * UpdateSortDataSource restores or resets the grid selection and reports it through
 * OnSelectedCode. LoadStockList is another way to fill the grid; it rebuilds _stockDic and
 * _subscribeDic, which the selection lookups and StrategySub read. Sorting keeps one
 * SortDescription that is pushed into dataGrid and mirrored on the column arrows.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Discovery
{
    public partial class FollowLimitStrategy : IQuoteGridSort<IStock>, INotifyPropertyChanged
    {
        /// <summary>
        /// Set by SelectStock and cleared when UpdateSortDataSource gets a null list. While it is
        /// set, a lost selection falls back to no row (-1) instead of the first row (0).
        /// </summary>
        private bool IsForceSelectCode;

        /// <summary>
        /// Raised by UpdateSortDataSource with the selected row's code, its name, and whether the
        /// selection was reset rather than kept.
        /// </summary>
        public Action<string, string, bool> OnSelectedCode;

        /// <summary>
        /// 数据更新事件
        /// </summary>
        public Action ClearData { get; set; }

        public string Sortcolumn { get; set; }

        /// <summary>
        /// 数据列表
        /// </summary>
        public IList<IStock> DataSource { get; set; } = new ObservableCollection<IStock>();

        /// <summary>
        /// 排序属性
        /// </summary>
        private SortDescription _sortDescription = new SortDescription("NetFlow", ListSortDirection.Descending);

        public AIDataGrid dataGrid { get; set; }

        /// <summary>
        /// Code-to-stock map rebuilt by LoadStockList; UpdateSortDataSource and SelectStock look
        /// selections up here.
        /// </summary>
        public Dictionary<string, IStock> _stockDic { get; private set; } = new Dictionary<string, IStock>();

        /// <summary>
        /// Codes currently subscribed to quotes. LoadStockList unsubscribes these before
        /// rebuilding, and StrategySub subscribes them again.
        /// </summary>
        public Dictionary<string, IStock> _subscribeDic { get; private set; } = new Dictionary<string, IStock>();

        /// <summary>
        /// Code-to-model map from the last GetPoolData response, including non-SH/SZ entries that
        /// are not shown; UpdateData routes every snapshot through it.
        /// </summary>
        private Dictionary<string, TopRelateStockModel> StockDic { get; set; } = new Dictionary<string, TopRelateStockModel>();

        /// <summary>
        /// 循环一轮结束
        /// </summary>
        public Action OnLoopCompleted { get; set; }

        /// <summary>
        /// cell选择改变事件
        /// </summary>
        public SelectionChangedEventHandler DgQuote_SelectionChanged { get; set; }

        /// <summary>
        /// 提示可见性
        /// </summary>
        private Visibility _tipsVisibility = Visibility.Collapsed;

        public Visibility TipsVisibility
        {
            get
            {
                return _tipsVisibility;
            }
            set
            {
                _tipsVisibility = value;
                OnPropertyChanged("TipsVisibility");
            }
        }

        private Visibility _checkedVisibility = Visibility.Collapsed;

        /// <summary>
        /// 关注按钮可见性
        /// </summary>
        public Visibility CheckedVisibility
        {
            get
            {
                return _checkedVisibility;
            }
            set
            {
                _checkedVisibility = value;
            }
        }

        public AIQuoteStrategyGrid QuoteStrategyDataGrid { get; set; }

        public bool CanExecuteCheckedCommand(string code)
        {
            return true;
        }

        public void DefaultUpdate()
        {
        }

        public void DgQuote_LoadingRow(DataGridRowEventArgs e)
        {
            // Row headers are 1-based, so the row at index 0 shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
            var item = e.Row.DataContext as TopRelateStockModel;
            item?.SecCode.IsNull();
        }

        public void DgQuote_UnloadingRow(DataGridRowEventArgs e, Action action)
        {
            // Rows bound to anything other than a TopRelateStockModel skip the callback.
            if (!(e.Row.DataContext is TopRelateStockModel))
            {
                return;
            }
            if (action != null)
            {
                action();
            }
        }

        public void ExecuteCheckedCommand(string code)
        {
        }

        public void LoadStockList(IList<IStock> list, DataGridColumn column = null)
        {
            // Drops the previous subscriptions first, so codes missing from the new list stop
            // sending quotes to this instance.
            UnSubscribeStock(_subscribeDic?.Keys.ToList());

            _stockDic.Clear();
            _subscribeDic.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                var item = list[i];
                // Entries without a displayable code stay out of both maps but still reach
                // DataSource below. A duplicate code makes Dictionary.Add throw.
                if (item.SecCode.IsNullOrNullDisplay())
                {
                    continue;
                }
                _stockDic.Add(item.SecCode, item);
                _subscribeDic.Add(item.SecCode, item);
            }

            DataSource.UpdateEx(list);

            // Shows the empty-list tip when nothing was loaded. The subscription that follows
            // delivers snapshots to UpdateData, which only updates codes present in StockDic.
            TipsVisibility = DataSource?.Count <= 0 ? Visibility.Visible : Visibility.Collapsed;
            //订阅股票
            QuoteCore.Subscribe(_subscribeDic?.Keys.ToList(), this, UpdateData);
        }

        public void UpdatePageSetting(int startIdx, int pageSize)
        {
        }

        public void ExecuteSetPlateNumCommand(object obj)
        {
        }

        public void Sort(DataGridColumn column, bool isTimeSort = false)
        {
            // A time sort refetches the pool instead of re-sorting locally; OnLoopCompleted is
            // invoked after either branch.
            if (isTimeSort)
            {
                GetPoolData();
            }
            else
            {
                _sortDescription.PropertyName = column.SortMemberPath;
                // A column with no sort direction yields GetValueOrDefault's Ascending.
                _sortDescription.Direction = column.SortDirection.GetValueOrDefault();
                SetSortDescription(dataGrid, column.SortMemberPath, column.SortDirection.GetValueOrDefault());
            }
            OnLoopCompleted?.Invoke();

        }

        public void StrategySub()
        {
            SubscribeStock(_subscribeDic?.Keys.ToList());
        }

        public void SubscribeStock(List<string> list)
        {
            QuoteCore.Subscribe(list, this, (snapshop) => UpdateData(snapshop), default(QuoteLevel), true);
        }

        public void UnSubscribeStock(List<string> list)
        {
            if (list.IsNull())
            {
                return;
            }

            QuoteCore.UnSubscribe(list, this);
        }


        public void UpdateData(SecQuote snapshop)
        {
            try
            {
                // Snapshots for codes absent from StockDic are dropped. Any exception, such as one
                // from a null snapshot, is logged and not thrown back to the quote source.
                if (StockDic.TryGetValue(snapshop.sDtSecCode, out var quoteItem))
                {
                    if (null != quoteItem) quoteItem.SetRelateStockData(snapshop);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Logger.Error(e);
            }
        }

        public void UpdateSortDataSource(List<IStock> list)
        {
            if (null == dataGrid)
            {
                return;
            }
            var hasChanged = false;
            // Captured before UpdateEx because refreshing the source may change or clear the
            // grid's selection.
            var selectItem = dataGrid.SelectedItem as IStock;
            if (DataSource == null)
            {
                DataSource = new List<IStock>();
            }
            DataSource.UpdateEx(list);

            // A null list also ends a forced selection, so the next reset goes back to the first
            // row.
            if (list.IsNull())
            {
                this.IsForceSelectCode = false;
            }
            //刷新被指定的股票
            if (!dataGrid.IsInitiativeSort)
            {
                // Example: the previously selected code is no longer in _stockDic and no stock was
                // forced, so index 0 is selected and OnSelectedCode reports the first row with
                // hasChanged true. After SelectStock, the grid is instead left with no selection.
                var noSelect = this.IsForceSelectCode ? -1 : 0;
                if (selectItem != null)
                {
                    // A kept selection is set without raising DgQuote_SelectionChanged, while the
                    // index resets below do raise it.
                    if (_stockDic.TryGetValue(selectItem.SecCode, out var item))
                    {
                        SetDataGridSelectStock(item);
                    }
                    else
                    {
                        dataGrid.SelectedIndex = noSelect;
                        hasChanged = true;
                    }
                }
                else
                {
                    dataGrid.SelectedIndex = noSelect;
                    hasChanged = true;
                }
            }
            else
            {
                // While the user's own sort is active, the selection is left alone and the grid is
                // only told the data update finished.
                dataGrid.UpdateDataCompleted();
            }

            // Read after any reset, so a -1 reset leaves curItem null and nothing is reported.
            var curItem = dataGrid.SelectedItem as IStock;
            if (null != curItem)
            {
                OnSelectedCode?.Invoke(curItem.SecCode, curItem.StockName, hasChanged);
            }
            // An empty list shows the tip and lets the owner clear dependent views through
            // ClearData.
            if (DataSource?.Count <= 0)
            {
                TipsVisibility = Visibility.Visible;
                ClearData?.Invoke();
                return;
            }
            TipsVisibility = Visibility.Collapsed;
        }


        /// <summary>
        /// 设置DataGrid选中的项
        /// </summary>
        /// <param name="item"></param>
        private void SetDataGridSelectStock(IStock item)
        {
            // Detaching around the assignment keeps a programmatic selection from reaching
            // DgQuote_SelectionChanged.
            dataGrid.SelectionChanged -= DgQuote_SelectionChanged;
            dataGrid.SelectedItem = item;
            dataGrid.SelectionChanged += DgQuote_SelectionChanged;
        }

        /// <summary>
        /// 当属性值改变时通知该类
        /// </summary>
        /// <remarks>该方法不应该直接被调用，而由实现INotifyPropertyChanged的类调用</remarks>
        /// <param name="propertyName">更改的属性名称.</param>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when there are subscribers; TipsVisibility uses it to
        /// refresh its binding.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                this.PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void SetDataSource(List<TopRelateStockModel> datas)
        {
            // Copied on the calling thread. A null list gives an empty one, which clears the grid
            // and shows the tip.
            var dic = new List<IStock>();
            datas?.ForEach(x => dic.Add(x));

            // The DataSource update runs on the UI dispatcher because the grid is bound to it.
            // When Dispatcher is null nothing is applied.
            Application.Current.Dispatcher?.BeginInvoke(new Action(() =>
            {
                DataSource.UpdateEx(dic);
                TipsVisibility = DataSource?.Count <= 0 ? Visibility.Visible : Visibility.Collapsed;
                GetSubscribeList();
            }));
        }


        private void SetSortDescription(AIDataGrid dataGrid, string sortPath, ListSortDirection direction)
        {
            // Clears first so only _sortDescription applies. sortPath and direction only set the
            // column arrows, so callers keep them matching _sortDescription, as Sort does.
            dataGrid.Items.SortDescriptions.Clear();
            dataGrid.Items.SortDescriptions.Add(_sortDescription);
            foreach (DataGridColumn c in dataGrid.Columns)
            {
                if (c.SortMemberPath == sortPath)
                {
                    c.SortDirection = direction;
                }
                else
                {
                    c.SortDirection = null;
                }
            }
        }


        /// <summary>
        /// 获取股票池数据
        /// </summary>
        public void GetPoolData()
        {
            // Sends an empty request. The response handler is moved onto a work-items group keyed
            // by this instance's hash code.
            var req = new TopRelateStockReq();
            DataCenterContext.Get<IStockLimitService>().GetTopRelateStockAsync(req, rsp =>
            {
                ThreadPoolManager.GetThreadPoolWorkItemsGroup(GetHashCode().ToString(), 1).QueueWorkItem(new Amib.Threading.Action(() =>
                {
                    if (rsp != null && rsp.ErrorCode == 0)
                    {
                        var sortDataSource = new List<TopRelateStockModel>();
                        var dic = new Dictionary<string, TopRelateStockModel>();
                        // A missing list clears the grid through SetDataSource and skips
                        // subscription.
                        if (null == rsp.SubRspPackData?.TopRelateStockList)
                        {
                            this.SetDataSource(new List<TopRelateStockModel>());
                            return;
                        }
                        foreach (var item in rsp.SubRspPackData.TopRelateStockList)
                        {
                            // Each entry becomes a model linked to the strategy grid's SelectLink.
                            // Entries without a displayable code are skipped, every other code
                            // goes into dic so quotes can reach it, and only SH and SZ ones are
                            // shown. A duplicate code makes dic.Add throw, ending this response's
                            // handling.
                            var model = new TopRelateStockModel(item, this.QuoteStrategyDataGrid.SelectLink);
                            var stockCode = model.SecCode;
                            if (stockCode.IsNullOrNullDisplay())
                            {
                                continue;
                            }
                            //列表
                            dic.Add(stockCode, model);
                            //排序属性
                            if (model.MarketCode == "SH" || model.MarketCode == "SZ")
                            {
                                sortDataSource.Add(model);
                            }
                        }

                        // Replaced as a whole, so UpdateData looks codes up in either the previous
                        // map or the new one.
                        this.StockDic = dic;
                        this.SetDataSource(sortDataSource);

                        var list = new List<IStock>();
                        //获取订阅数据列表
                        DataSource.ForEach((s) => {
                            var item = s as TopRelateStockModel;
                            // Copies the group IDs and the reason event from the strategy grid row
                            // that has the same code; a stock with no such row is skipped.
                            var gridItem = QuoteStrategyDataGrid.Datas.FirstOrDefault((x) => x.SecCode.Equals(item.SecCode));
                            if (null == gridItem)
                            {
                                return;
                            }
                            item.PickUpGroupID = gridItem.PickUpGroupID;
                            item.PickUpGroupID1 = gridItem.PickUpGroupID1;
                            item.ReasonEvent = gridItem.ReasonEvent;
                        });
                        // Queued after SetDataSource's update, so the copy holds this response's
                        // rows and the grid's selection is read and set on the UI thread.
                        Application.Current.Dispatcher?.BeginInvoke(new Action(() =>
                        {
                            list.Clear();
                            DataSource.ForEach((s) => list.Add(s));
                            UpdateSortDataSource(list);
                        }));
                        // Only a non-empty grid triggers GetSubscribeList and StrategySub, which
                        // subscribes the codes held in _subscribeDic.
                        if (DataSource.Count > 0)
                        {
                            GetSubscribeList();
                            StrategySub();
                        }
                    }
                }));
            });
        }

        /// <summary>
        /// 添加排序规则
        /// </summary>
        public void AddSortDescription()
        {
            // Adds the current sort (NetFlow descending unless Sort changed it) without clearing
            // the grid's existing sorts, then loads the pool.
            if (dataGrid != null)
            {
                dataGrid.Items.SortDescriptions.Add(_sortDescription);
            }
            GetPoolData();
        }

        /// <summary>
        /// 指定选中股票
        /// </summary>
        /// <param name="stockGid"></param>
        internal void SelectStock(string stockGid)
        {
            if (dataGrid == null)
            {
                return;
            }

            // Set even when the code is not found, so later resets leave the grid without a
            // selection.
            IsForceSelectCode = true;


            if (_stockDic.TryGetValue(stockGid, out var selectItem))
            {
                var curItem = dataGrid.SelectedItem as IStock;
                // When the code is already selected there is nothing to change or scroll.
                if (null != curItem && string.Equals(curItem.SecCode, stockGid))
                {
                    return;
                }
                SetDataGridSelectStock(selectItem);
                dataGrid.ScrollIntoView(selectItem);
            }
            else
            {
                // An unknown code clears the selection. Unlike SetDataGridSelectStock, this raises
                // SelectionChanged.
                dataGrid.SelectedIndex = -1;
            }
        }

        public void SetReasonSwitch(bool isSplitReason)
        {
            throw new NotImplementedException();
        }
    }
}
