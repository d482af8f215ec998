using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using Amib.Threading;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
namespace LANBENOR.ControlsLibrary
{
	//板块、行业的公用viewmodel
	public partial class BlockDetailStrategy: IQuoteGridSort<IStock>, INotifyPropertyChanged
	{
        //内容区显示状态是否为内容显示状态:true 内容显示状态 false 报价正在加载状态 
        public bool StFlag { get { return stFlag; } set { stFlag = value;} }
        private bool stFlag = true;
        public bool NewFlag { get { return newFlag; } set { newFlag = value; } }
        private bool newFlag = true;
        //叠加数据状态是否改变
        public bool OverlayFlag { get { return overlayFlag; } set { overlayFlag = value; } }
        private bool overlayFlag = false;
        //信号源被选中状态改变事件 bool值：true-从数据源里选择 false-从异动刷新触发
        public Action<bool> OnSelectIStockChanged { get; set; }
        //功能花传出去监听异动标记改变
        public Func<BlockDetailInfoModel, bool> OnIStockCheckExcuteChanged { get; set; }
        //选择标记之后回调叠加数据
        public Func<List<string>> OnIStockCheckOvdrlayChanged { get; set; }
		public Func<IList<IStock>, List<IStock>> ChooseFilter { get; set; }
        //表格是否自动刷新
        private bool _isTableAutoRefresh = true;
        //设置状态
        public bool IsFlushLetter { get { return isFlushLetter; } set { isFlushLetter = value; } }
        private bool isFlushLetter = true;
		public IList<IStock> ActualDataSource { get;private set; }
		public System.Action ClearData { get; set; }
        public  SortDescription LocalSortDescription = new SortDescription("CommonLeftTime", ListSortDirection.Descending);
		public string Sortcolumn { get; set; }
		public System.Action OnLoopCompleted { get; set; }
        public SelectionChangedEventHandler DgQuote_SelectionChanged { get; set; }

        /// <summary>
        /// 是否降序
        /// </summary>
        private int _isdDescending = 0;
 
		public bool CanExecuteCheckedCommand(string code)
		{
			return true;
		}
		public void ExecuteCheckedCommand(string code)
		{
			IStock entry;
			if (_stockDic.TryGetValue(code, out entry))
			{

                // Only BlockDetailInfoModel rows forward the check. Other IStock types are
                // ignored.
                BlockDetailInfoModel model = entry as BlockDetailInfoModel;
                if (model != null)
                {
                    //根据异动标记选择，请求异动数据
                    OnIStockCheckExcuteChanged?.Invoke(model);
                }
			}
		}

        public Visibility TipsVisibility {
            get {
                return tipsVisibility;
            }
            set {
                tipsVisibility = value;
                OnPropertyChanged(nameof(TipsVisibility));
            }
        }

        private Visibility tipsVisibility = Visibility.Collapsed;
        /// <summary>
        /// 是否显示checkbox
        /// </summary>
        public Visibility CheckedVisibility
		{
			get
			{
				return checkedVisibility;
			}

			set
			{
				checkedVisibility = value;
			}
		}

        private Visibility checkedVisibility = Visibility.Collapsed;

        //报价表格操作
        //datagrid 列表内容
        public IList<IStock> DataSource { get; set; }
        //datagrid控件
        public DataGrid dataGrid { get; set; }
        //报价控件
        public AIQuoteStrategyGrid QuoteStrategyDataGrid { get; set; }

        //控件显示行对应的产品
        #region
        public Dictionary<string, IStock> _stockDic { get; private set; }
        public Dictionary<string, IStock> _subscribeDic { get; private set; }
        
        #endregion

        #region 初始化
        public BlockDetailStrategy()
		{
			//初始化控件字典
			_stockDic = new Dictionary<string, IStock>();
			_subscribeDic = new Dictionary<string, IStock>();
			//初始化datagrid的数据源
			DataSource = new ObservableCollection<IStock>();
			ActualDataSource = new ObservableCollection<IStock>();
		}
        #endregion


        #region 对外方法

        public void DefaultUpdate() {
            
        }
        #endregion

        #region DataGrid监听处理

        public void DgQuote_LoadingRow(DataGridRowEventArgs e)
        {
            // The row header shows a 1-based row number.
            e.Row.Header = e.Row.GetIndex() + 1;
            IStock entry = e.Row.DataContext as IStock;
            // With auto-refresh off, which means a history date, rows never subscribe to live
            // quotes.
            if (entry == null || entry.SecCode.IsNull()|| !_isTableAutoRefresh)
                return;
            try
            {
                IStock dRow;
                // Recycled rows load again. Checking the dictionary keeps one subscription per
                // code.
                if (!_subscribeDic.TryGetValue(entry.SecCode, out dRow))
                {
                    //订阅最新报价-------------------------------------
                    QuoteCore.Subscribe(entry.SecCode, this, UpdateData);
                    _subscribeDic.Add(entry.SecCode, entry);
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Logger.Error("使用全局报价动态订阅行情:" + entry.SecCode, ex);
            }
        }

        public void DgQuote_UnloadingRow(DataGridRowEventArgs e,System.Action action)
        {
            IStock entry = e.Row.DataContext as IStock;
            if (entry == null || entry.SecCode == null)
                return;
            if (_subscribeDic.ContainsKey(entry.SecCode))
            {
                QuoteCore.UnSubscribe(entry.SecCode, this);
                // Removing the code lets the row subscribe again when it is loaded later.
                _subscribeDic.Remove(entry.SecCode);
            }//取消订阅最新报价-------------------------------------
            action?.Invoke();
        }

        #endregion

        public void LoadStockList(IList<IStock> list, DataGridColumn column = null)
        {
			// Unsubscribe before clearing, because the cleared dictionary is the only record of
			// which codes were subscribed. ToList copies the keys so the Clear below cannot change
			// them mid-call.
			UnSubscribeStock(_subscribeDic?.Keys.ToList());
			_stockDic.Clear();
            _subscribeDic.Clear();
            for (int i = 0; i < list.Count; i++)
            {
                var dataRow = list[i];
                // Rows without a usable code stay in the grid but get no dictionary entry, so
                // quotes and the check command ignore them.
                if (dataRow.SecCode.IsNullOrNullDisplay()) continue;
                _stockDic.Add(dataRow.SecCode, dataRow);
                // Codes are marked as subscribed here without subscribing. LoadingRow then skips
                // them, so StrategySub must run for these rows to receive quotes. A duplicate
                // SecCode in the list makes Dictionary.Add throw.
                _subscribeDic.Add(dataRow.SecCode, dataRow);
            }
            DataSource.UpdateEx(list);
            TipsVisibility = DataSource?.Count <= 0 ? Visibility.Visible : Visibility.Collapsed;
        }
        public void UpdatePageSetting(int startIdx, int pageSize) {
        }
        public void ExecuteSetPlateNumCommand(object obj)
        {
        }
        //表头排序
        public void Sort(DataGridColumn column, bool isTimeSort = false)
		{
            // This stores 0 when the column is descending and 1 otherwise.
            _isdDescending =  column.SortDirection == ListSortDirection.Descending ? 0 : 1;
            Sortcolumn = column.SortMemberPath;
			// The sort descriptions are rewritten only when the grid already sorts, and never for
			// a time sort.
			if (dataGrid.Items.SortDescriptions.Count > 0 && !isTimeSort)
			{
				// SortDescription is a struct, so the grid receives a copy. Changes to this field
				// reach the grid only through UpdateColumnSort.
				LocalSortDescription.PropertyName = column.SortMemberPath;
				LocalSortDescription.Direction = column.SortDirection.GetValueOrDefault();
				UpdateColumnSort(dataGrid, column.SortMemberPath, column.SortDirection.GetValueOrDefault());
			}
            // Only a time sort or today's date reloads data through FlushLetter. History sorts
            // just re-notify the selection, because the data set is fixed.
            if (isTimeSort || DateTimeUtil.ConvertFromDate(_stamp.ToString()).Date == Singleton<QuoteTimeManager>.Instance.ServerTime.Date)
            {
                //在叠加状态表头点击排序是不需要执行事件；切换页签进入叠加不需要设置报价最新页
                if (!OverlayFlag)
                {
                    FlushLetter(_stamp);
                }
				if (!isTimeSort)
				{
					OnSelectIStockChanged?.Invoke(true);
					_isRefesh = false;
				}
            }
            else
            {
                //查询历史，点击表头排序，因为数据变化通知报价重新加载报价
                _isRefesh = false;
                OnSelectIStockChanged?.Invoke(true);
            }
            OnLoopCompleted?.Invoke();
        }

        #region 排序（多重）
        void UpdateColumnSort(DataGrid grid,string name,ListSortDirection direction)
        {
            grid.Items.SortDescriptions.Clear();
            grid.Items.SortDescriptions.Add(LocalSortDescription);
            foreach (DataGridColumn column in grid.Columns)
            {
                // Only the sorted column keeps an arrow. All other columns are reset.
                if (column.SortMemberPath == name)
                    column.SortDirection = direction;
                else
                    column.SortDirection = null;
            }
        }
        public void StrategySub()
        {
            SubscribeStock(_subscribeDic?.Keys.ToList());
        }
        #endregion
        #region 方案订阅
        /// <summary>
        /// 订阅报价接口
        /// </summary>
        /// <param name="list"></param>
        public void SubscribeStock(List<string> list)
        {
            QuoteCore.Subscribe(list, this, UpdateData);
        }
        /// <summary>
        /// 取消订阅报价
        /// </summary>
        /// <param name="list"></param>
        public void UnSubscribeStock(List<string> list)
        {
            if (!list.IsNull())
                QuoteCore.UnSubscribe(list, this);
        }
        #endregion
        /// <summary>
        /// 单笔产品行情数据到达
        /// 需要用UI线程执行
        /// </summary>
        /// <param name="snapshop"></param>
        public void UpdateData(SecQuote snapshop)
        {
            try
            {
                IStock entity;
                // Quotes for codes that are not listed are ignored.
                if (_stockDic.TryGetValue(snapshop.sDtSecCode, out entity) )
                {
                    var model = entity as BlockDetailInfoModel;
                    if (model != null)
                    {
                        model.SetQuotationData(snapshop,Singleton<QuoteTimeManager>.Instance.CheckInQuoteInitTime(snapshop.iTime, snapshop.MarketNo));
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged so that one bad snapshot does not escape the quote
                // callback.
                LoggerHelper.Logger.Error(ex);
            }
        }
		/// <summary>
		/// 更新TabItem的DataSource
		/// </summary>
		/// <param name="list"></param>
		public void UpdateSortDataSource(List<IStock> list)
		{

			if(dataGrid == null)
				return;
			//查看当前报价控件页签锁定状态
			IStock selected = dataGrid.SelectedItem as IStock;

			if (DataSource == null)
                DataSource = new List<IStock>();

            DataSource.UpdateEx(list);

            if (IsFlushLetter)
            {
                IsFlushLetter = false;
                OnSelectIStockChanged?.Invoke(false);
            }

            //如果异动数据被用户切换更新则特殊处理切换换到当前产品
            //如果切换但是当前产品不存在异动数据中而取消锁定状态则进入不锁定断开当前产品而且状态
            if(!((dataGrid as AIDataGrid)?.IsInitiativeSort ?? false)) //自动刷新情况 
			{
				//如果存在
				if (selected != null)
				{
					//如果获取到当前用户切换报价
					IStock tempItem;
					// The selection is restored by SecCode, using the instance held in _stockDic.
					// A code that is no longer listed falls back to the first row.
					if (selected.SecCode != null && _stockDic.TryGetValue(selected.SecCode, out tempItem))
					{
						SetSelectedItemNotify(tempItem);
					}
                    //如果用户切换报价切报价失效则返回默认页
                    else
                    {
                        dataGrid.SelectedIndex = 0;
                    }
				}
                else
                {
					dataGrid.SelectedIndex = 0;
				}
			}
            else
            {
				(dataGrid as AIDataGrid)?.UpdateDataCompleted();
			}
            // A null DataSource compares false here. Only a real empty list clears the data and
            // shows the hint.
            if (DataSource?.Count<=0)
            {
                ClearData?.Invoke();
                TipsVisibility = Visibility.Visible;
                return;
            }
            TipsVisibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 此功能本来是想设置盘中控件选中某行对应的产品 但是发现盘中刷新的时候好像链式不会因为你选择产品而存在联动变化而为了维护此功能则必须加入此东西
        /// </summary>
        /// <param name="entity"></param>
        void SetSelectedItemNotify(IStock entity)
		{
			// Detach while setting the row, so restoring the selection does not fire the user
			// selection handler.
			dataGrid.SelectionChanged -= DgQuote_SelectionChanged;
			dataGrid.SelectedItem = entity;
			dataGrid.SelectionChanged += DgQuote_SelectionChanged;
		}





		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        //自动刷新时间中断记录
        public int _stamp { get; private set; }

		bool _isRefesh=false;

        internal void FlushLetter(int stamp)
        {
            // A new date re-arms IsFlushLetter. The next UpdateSortDataSource then raises
            // OnSelectIStockChanged(false) once.
            if (_stamp != stamp)
            {
                IsFlushLetter = true;
            }
            _stamp = stamp;
            //报价表格页刷新数据-----------------------------
            if (_isRefesh) return;
            UnSubscribeStock(_subscribeDic?.Keys.ToList());
            _stockDic?.Clear();
            _subscribeDic?.Clear();
            var _locatList = new List<IStock>();
            var _locatEandList = new List<IStock>();
            BlockDetailReq blockDetailReq = new BlockDetailReq()
            {
                iDate = stamp,
            };
            // The request runs on a pool group keyed by this instance, with new lists for each
            // call.
            ThreadPoolManager
                .GetThreadPoolWorkItemsGroup(GetHashCode().ToString(), 1)
                .QueueWorkItem(() => RequestBlockDetail(blockDetailReq, _locatList, _locatEandList, stamp), WorkItemPriority.Normal);
        }

        //设置板块强弱分析是否启动盘中报价自动异动刷新
        public void SetStrategyTimer(int stamp)
        {
            // Live subscriptions and the timer run only when the stamp's date equals the server
            // date. Any other date turns both off.
            if (DateTimeUtil.ConvertFromDate(stamp.ToString()).Date == Singleton<QuoteTimeManager>.Instance.ServerTime.Date)
            {
                _isTableAutoRefresh = true;
                StartStrategyTimer();
            }
            else
            {
                _isTableAutoRefresh = false;
                StopStrategyTimer();
            }
        }
        //开启板块强弱分析定时器
        public void StartStrategyTimer()
        {
            // This does nothing for history dates, and it does not restart a timer that is already
            // running.
            if (_isTableAutoRefresh &&QuoteStrategyDataGrid != null && !QuoteStrategyDataGrid.TimerIsEnable())
                QuoteStrategyDataGrid.InitializeSortingTimer(false);
        }
        public void StopStrategyTimer() => QuoteStrategyDataGrid?.StopSortTimer();
        //添加默认排序规则 
        public void AddDefaultSortDescriptions()
        {
            dataGrid.Items.SortDescriptions.Add(LocalSortDescription);
        }


        /// <summary>
        /// 选中最新的报价，条虐情况特殊处理 多了
        /// </summary>
        /// <param name="list"></param>
        internal void FlushLetter( List<IStock> list)
		{
            // This blocks the next FlushLetter(int) from reloading over the pushed list.
            _isRefesh = true;
            UpdateSortDataSource(list);
		}

        internal void ResumeDataGridSort()
        {
            // Clear the guard first, or FlushLetter returns without reloading.
            _isRefesh = false;
            FlushLetter(_stamp);
            StartStrategyTimer();
        }

        //资金共振条件：游资连续买入天数、外资连续增持天数
        private int _hmBuyDays;
        private int _fmBuyDays;

        public void SetBuyDays(int hmBuyDays, int fmBuyDays)
        {
            _hmBuyDays = hmBuyDays;
            _fmBuyDays = fmBuyDays;
        }

        //勾选代码对应的板块（已勾选的不再重复叠加）
        public void ForceCheckItem(string code)
        {
            IStock entry;
            if (code.IsNull() || !_stockDic.TryGetValue(code, out entry))
                return;
            BlockDetailInfoModel model = entry as BlockDetailInfoModel;
            if (model == null || model.IsChecked)
                return;
            model.IsChecked = true;
            ExecuteCheckedCommand(code);
        }

        //按日期重新取板块数据
        public void GetReviewDataByDate(int stamp)
        {
            _isRefesh = false;
            FlushLetter(stamp);
        }

        //按当前日期重新取数据并恢复定时刷新
        public void UpdateActualData() => ResumeDataGridSort();

        //外部给出的板块数据
        public void UpdateBlockDetailData(List<IStock> list)
        {
            _stockDic.Clear();
            list.ForEach(x =>
            {
                if (!x.SecCode.IsNullOrNullDisplay() && !_stockDic.ContainsKey(x.SecCode))
                    _stockDic.Add(x.SecCode, x);
            });
            FlushLetter(list);
        }

        //取板块详情与资金数据，locatList 为全部板块，locatEandList 为同时满足游资与外资天数的板块
        private void RequestBlockDetail(BlockDetailReq req, List<IStock> locatList, List<IStock> locatEandList, int stamp)
        {
            var details = DataCenterContext.Get<IStockLimitService>()?.GetBlockDetail(req)?.Data?.vBlockDetail;
            if (details == null)
                return;
            List<string> checkedCodes = OnIStockCheckOvdrlayChanged?.Invoke() ?? new List<string>();
            var models = new Dictionary<string, BlockDetailInfoModel>();
            foreach (BlockDetail detail in details)
            {
                BlockDetailInfoModel model = BlockDetailInfoModel.CreateInstance();
                model.SetData(detail);
                if (model.SecCode.IsNullOrNullDisplay() || models.ContainsKey(model.SecCode))
                    continue;
                model.IsChecked = checkedCodes.Contains(model.SecCode);
                models.Add(model.SecCode, model);
                locatList.Add(model);
            }
            var nfReq = new NFQuoteportfiliReq { vSecCode = models.Keys.ToList(), iWantNum = models.Count };
            DataCenterContext.Get<IQuoteService>()?.GetPCQuotePortfiliSort(nfReq, DataCenterContext.QuoteLevel)?.Data?.vNFQuoteSortDesc?.ForEach(x =>
            {
                BlockDetailInfoModel model;
                if (x != null && x.sSecCode != null && models.TryGetValue(x.sSecCode, out model))
                    model.SetNFData(x);
            });
            foreach (BlockDetailInfoModel model in models.Values)
            {
                if (model.HMDaysOfBuySort >= _hmBuyDays && model.FMDaysOfAmtIncreaseSort >= _fmBuyDays)
                    locatEandList.Add(model);
            }
            List<IStock> list = ChooseFilter != null ? ChooseFilter(locatEandList) : locatEandList;
            Application.Current?.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                // 期间又换了日期：丢弃这次结果
                if (stamp != _stamp)
                    return;
                ActualDataSource = locatList;
                list.ForEach(x =>
                {
                    if (!_stockDic.ContainsKey(x.SecCode))
                    {
                        _stockDic.Add(x.SecCode, x);
                        _subscribeDic[x.SecCode] = x;
                    }
                });
                UpdateSortDataSource(list);
                if (_isTableAutoRefresh)
                    StrategySub();
            }));
        }

        public void SetReasonSwitch(bool isSplitReason)
        {
        }
    }
}
