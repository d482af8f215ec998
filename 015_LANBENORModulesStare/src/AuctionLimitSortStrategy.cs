/*
 * Drives a quote grid of auction-limit rows. LoadStockList indexes the rows by security code in
 * _stockDic, and Sort either asks the quote service to order those codes or orders the rows
 * already shown by limit-up status. Server replies come back through ServerCallBack, which
 * refreshes each matching AuctionLimitModel from its snapshot. Both paths end in
 * UpdateDataSourceSort, which on the UI dispatcher rebuilds DataSource and SourceListInner, drops
 * ST and newly listed rows when the filters are on, and raises OnLoopCompleted. Rows subscribe to
 * live quotes as the grid loads them and unsubscribe when unloaded, with _subscribeDic recording
 * which codes are subscribed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using LANBENOR.DataCenter;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.DataCenter.Service;
using LANBENOR.Core;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// Implements the grid sort contract for IStock rows and raises PropertyChanged whenever
    /// TipsVisibility or CheckedVisibility is set.
    /// </summary>
    public class AuctionLimitSortStrategy : IQuoteGridSort<IStock>, INotifyPropertyChanged
    {
        /// <summary>
        /// 数据信息
        /// </summary>
        IShortWizardDataHandler _stockIntradaySetttingConfig;

        /// <summary>
        /// Whether rows whose name carries the ST prefix are hidden; the constructor overwrites it
        /// from the intraday setting and Instance_ParamUpdated overwrites it again on later
        /// updates.
        /// </summary>
        private bool _isFilterSTStock = true;

        /// <summary>
        /// Whether rows tagged as listed 0 to 5 days ago are hidden; seeded and updated the same
        /// way as the ST flag.
        /// </summary>
        private bool _isFilterNewStock = true;

        public AuctionLimitSortStrategy()
        {
            // Both dictionaries must exist before any grid row event, because DgQuote_LoadingRow
            // and DgQuote_UnloadingRow use them without a null check.
            _stockDic = new Dictionary<string, IStock>();
            _subscribeDic = new Dictionary<string, IStock>();

            // UpdateDataSourceSort refills both collections together, so SourceListInner always
            // mirrors the filtered DataSource after each refresh.
            DataSource = new ObservableCollection<IStock>();
            SourceListInner = new ObservableCollection<IStock>();
            AuctionType = LANBENOR.Model.AUCTION_LIMIT_INFO_SET.AUCTION_LIMIT_INFO_SET_CCF;
            List<int> pushtype = new List<int>() { 11, 12, 13, 14 };
            // Reads the intraday setting at L1 with push types 11 to 14; its FilterSTStock and
            // FilterNewStock flags seed the two filter fields.
            _stockIntradaySetttingConfig = LANBENOR.DataCenter.ShortWizardCore.Instance.GetShortWizardDataHandler(
                GlobalConfigNameEnum.GAT_INTRADAYSETTTING_CONFIG, QuoteLevel.L1, pushtype);
            _isFilterSTStock = _stockIntradaySetttingConfig.IntradaySetttingConfig.FilterSTStock;
            _isFilterNewStock = _stockIntradaySetttingConfig.IntradaySetttingConfig.FilterNewStock;
            // Removing the handler before adding it keeps at most one copy of this instance's
            // handler on the settings manager.
            GlobalSettingsManager.Instance.ParamUpdated -= Instance_ParamUpdated;
            GlobalSettingsManager.Instance.ParamUpdated += Instance_ParamUpdated;
        }

        // The list tag ("ST股", "3日上市", ...) of an auction-limit row is its limit-up info.
        private static string Industry(IStock stock)
        {
            // A row that is not an AuctionLimitModel, or whose info is null, yields an empty
            // string, so the Contains and equality checks on the tag never see null.
            return (stock as AuctionLimitModel)?.sStockLimitUpInfo ?? string.Empty;
        }

        /// <summary>
        /// DoLimitServerSort, DoBkClickListSort and ServerCallBack call this without a null check,
        /// so it must be set before any sort runs.
        /// </summary>
        public Action OnLoopCompleted { get; set; }

        /// <summary>
        /// The handler that SetDgSelectionChanged detaches and reattaches around a programmatic
        /// selection.
        /// </summary>
        public SelectionChangedEventHandler DgQuote_SelectionChanged { get; set; }

        /// <summary>
        /// 加载中样式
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
                this.OnPropertyChanged("TipsVisibility");
            }
        }

        /// <summary>
        /// 选择框样式
        /// </summary>
        private Visibility _checkedVisibility = Visibility.Collapsed;
        public Visibility CheckedVisibility
        {
            get
            {
                return _checkedVisibility;
            }
            set
            {
                _checkedVisibility = value;
                this.OnPropertyChanged("CheckedVisibility");
            }
        }

        public IList<IStock> DataSource { get; set; }
        private IList<IStock> _sourceListInner;
        /// <summary>
        /// UpdateDataSourceSort refills this after filtering, and Instance_ParamUpdated reads it
        /// and appends to it when the filter setting changes.
        /// </summary>
        private IList<IStock> SourceListInner
        {
            get
            {
                return _sourceListInner;
            }
            set
            {
                _sourceListInner = value;
            }
        }

        /// <summary>
        /// Must be set before UpdateDataSourceSort runs, since that method reads, clears and
        /// restores the grid's selection.
        /// </summary>
        public AIDataGrid dataGrid { get; set; }
        public AIQuoteStrategyGrid QuoteStrategyDataGrid { get; set; }

        /// <summary>
        /// Both are keyed by SecCode. _stockDic holds every row loaded by LoadStockList and serves
        /// as the lookup for quote pushes and server sort replies, while _subscribeDic holds only
        /// the codes currently subscribed.
        /// </summary>
        public Dictionary<String, IStock> _stockDic { get; private set; }
        public Dictionary<String, IStock> _subscribeDic { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        private static readonly object _syncObj = new object();

        /// <summary>
        /// Reacts only to asynchronous updates of the intraday setting; other parameters, or a
        /// value that deserializes to null, leave the flags unchanged.
        /// </summary>
        private void Instance_ParamUpdated(object sender, SettingArgs e)
        {
            if (e.TargetConfigType == GlobalConfigTypeEnum.Async)
            {
                if (e.Param?.ParamName == GlobalConfigNameEnum.GAT_INTRADAYSETTTING_CONFIG)
                {
                    IntradaySetttingConfig setting = e.Param.ParamValue.JsonDeserialize<IntradaySetttingConfig>();
                    if (setting != null)
                    {
                        _isFilterSTStock = setting.FilterSTStock;
                        _isFilterNewStock = setting.FilterNewStock;

                        // With rows on screen, a filtered copy of SourceListInner is taken at
                        // once; unlike UpdateDataSourceSort, these filters test every row, not
                        // only rows tagged "ST股".
                        if (DataSource != null && DataSource.Count > 0)
                        {
                            var buffer = SourceListInner.ToList();
                            if (_isFilterSTStock)
                            {
                                // Drops every row whose name contains the ST prefix constant.
                                buffer = buffer.Where(obj => !obj.StockName.Contains(StockSecurityUtils.ST_PREFIX1)).ToList();
                            }

                            if (_isFilterNewStock)
                            {
                                // Drops rows whose tag mentions listing on day 0 through 5, so a
                                // tag reading "6日上市" passes through.
                                buffer = buffer.Where(obj => !Industry(obj).Contains("0日上市")
                                && !Industry(obj).Contains("1日上市")
                                && !Industry(obj).Contains("2日上市")
                                && !Industry(obj).Contains("3日上市")
                                && !Industry(obj).Contains("4日上市")
                                && !Industry(obj).Contains("5日上市")).ToList();
                            }
                            
                            // The append is queued on the UI dispatcher without waiting, so the
                            // settings event returns before the list changes.
                            Application.Current.Dispatcher.InvokeAsync(() => _sourceListInner.InsertRange(buffer));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Passed to AuctionLimitModel.SetData with each quote push; the constructor sets it to the
        /// CCF set.
        /// </summary>
        public AUCTION_LIMIT_INFO_SET AuctionType { get; set; }

        public void DefaultUpdate()
        {

        }

        public void DgQuote_LoadingRow(DataGridRowEventArgs e)
        {
            // Row headers are 1-based: the row at index 0 shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;

            IStock stock = e.Row.DataContext as IStock;
            if (stock == null)
                return;

            // Each code is subscribed once, however often its row is reloaded; the dictionary
            // entry is what DgQuote_UnloadingRow and LoadStockList later undo.
            if (!_subscribeDic.ContainsKey(stock.SecCode))
            {
                QuoteCore.Subscribe(stock.SecCode, this, UpdateData, LANBENOR.Core.QuoteLevel.L1, true);
                _subscribeDic.Add(stock.SecCode, stock);
            }
        }

        public void DgQuote_UnloadingRow(DataGridRowEventArgs e, System.Action action)
        {
            IStock stock = e.Row.DataContext as IStock;
            if (stock == null)
                return;

            // Only codes this strategy recorded are released, so unloading the same row twice
            // unsubscribes it once.
            if (_subscribeDic.ContainsKey(stock.SecCode))
            {
                QuoteCore.UnSubscribe(stock.SecCode, this);
                _subscribeDic.Remove(stock.SecCode);
            }

            // The callback runs only for rows with an IStock context, because a row without one
            // returns before reaching it.
            action?.Invoke();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="list"></param>
        public void LoadStockList(IList<IStock> list, DataGridColumn column = null)
        {
            // Every existing subscription is dropped before the dictionaries are cleared; clearing
            // first would lose the codes that need unsubscribing.
            UnSubscribeStock(_subscribeDic?.Keys.ToList()); // 全部取消

            _stockDic.Clear();
            _subscribeDic.Clear();

            foreach (var v in list)
            {
                // Rows rejected by IsNull are skipped, and a duplicate code makes Dictionary.Add
                // throw, so the list must hold each code once.
                if (!v.SecCode.IsNull())
                    _stockDic.Add(v.SecCode, v); 
            }

            // Without a column the rows are only indexed, and no refresh of DataSource is
            // requested.
            if (column != null)
            {
                Sort(column);
            }

            // Only codes already in _subscribeDic are passed here; rows otherwise subscribe one by
            // one in DgQuote_LoadingRow as the grid realizes them.
            SubscribeStock(_subscribeDic?.Keys.ToList());
        }

        public void Sort(DataGridColumn column, bool isTimeSort = false)
        {
            string sortMemberPath = column.SortMemberPath;
            // desc is 0 for a descending column and 1 for an ascending or unsorted one, and it is
            // sent on unchanged; a Descending column therefore sends 0.
            int desc = column.SortDirection == System.ComponentModel.ListSortDirection.Descending ? 0 : 1;

            // "Plate" and "CodeStatus" bypass the field mapping: the first runs a server sort
            // followed by a local status sort, and the second sorts only the rows already shown.
            if(sortMemberPath == "Plate")
            {
                DoLimitServerSort(desc);
                return;
            }
            if (sortMemberPath == "CodeStatus")
            {
                DoBkClickListSort(desc);
                return;
            }

            // Every other path goes to the server with all loaded codes; a path that is not mapped
            // sends ESF_FIELD_NONE.
            SEC_QUOTE_PCSORT_FIELD sortField = FromSortPath(sortMemberPath);
            DoCustomStockListServerSort(_stockDic.Keys.ToList(), desc, sortField);
        }

        private void DoLimitServerSort(int dir)
        {
            if (DataSource == null)
            {
                DataSource = new List<IStock>();
            }

            // Asks the server to order all loaded codes by up/down status with isSortLimit set, so
            // UpdateDataSourceSort then re-sorts the reply locally by GetLimitStatus and restores
            // the selected row.
            SEC_QUOTE_PCSORT_FIELD sortField = FromSortPath("CodeStatus");
            DoCustomStockListServerSort(_stockDic.Keys.ToList(), dir, sortField, 0, 0, true);
            // OnLoopCompleted fires here as soon as the request is issued, and it fires again when
            // the reply is applied.
            OnLoopCompleted.Invoke();
        }

        /// <summary>
        /// Returns 1 for any text containing "主板" and otherwise the number formed by the leading
        /// digits. Blank text, and text that does not start with a digit, both give 0. For example,
        /// "12x" gives 12 and "x12" gives 0, because the pattern matches an empty string at
        /// position 0 and so never skips ahead. A digit run too large for int also gives 0.
        /// </summary>
        private int GetPlate(string str)
        {
            int ret = 0;
            if (!string.IsNullOrWhiteSpace(str))
            {
                if (str.Contains("主板"))
                {
                    ret = 1;
                }
                else
                {
                    RegexOptions options = RegexOptions.None;
                    Regex regex = new Regex("(?<aa>[0-9]*)", options);
                    var match = regex.Match(str);
                    if (match != null && int.TryParse(match.Groups["aa"].Value, out int num))
                    {
                        ret = num;
                    }
                }
            }

            return ret;
        }

        private void DoBkClickListSort(int dir)
        {
            if (DataSource == null)
            {
                DataSource = new List<IStock>();
            }

            // Sorts a copy of the rows on screen in ascending GetLimitStatus order; a row that is
            // not an AuctionLimitModel compares equal to every other row.
            List<IStock> tmp = new List<IStock>(DataSource);
            tmp?.Sort(Compare);

            // dir 1 (an ascending or unsorted column) reverses the list so the strongest status
            // comes first, while dir 0 (a descending column) keeps the weakest first.
            if (dir > 0)
            {
                tmp.Reverse();
            }

            // With isSortLimit false this order is kept as it is, though the rows still pass
            // through the ST and new-listing filters in UpdateDataSourceSort.
            UpdateDataSourceSort(tmp, false, dir);
            OnLoopCompleted.Invoke();
        }
        /// <summary>
        /// 封板状态排序
        /// 涨停状态（0：非涨停，1：封板未成功，2：封板未成，3：封板，4：封板强势）
        /// </summary>
        /// <param name="sCodeStatus"></param>
        /// <returns></returns>
        private int GetLimitStatus(string sCodeStatus)
        {
            // Each code ranks by its own strength, so "4" (strong seal) ranks 4 and sorts above
            // "3" (sealed), which ranks 3. Null and any unknown code rank 0, the same as non-limit.
            int codeStatusValue = 0;
            if (sCodeStatus == null)
            {
                return codeStatusValue;
            }

            switch (sCodeStatus)
            {
                case "1":
                    codeStatusValue = 1;
                    break;
                case "2":
                    codeStatusValue = 2;
                    break;
                case "3":
                    codeStatusValue = 3;
                    break;
                case "4":
                    codeStatusValue = 4;
                    break;
                default:
                    codeStatusValue = 0;
                    break;
            }

            return codeStatusValue;
        }

        /// <summary>
        /// Maps grid column paths to server sort fields; any path not listed yields ESF_FIELD_NONE.
        /// </summary>
        private SEC_QUOTE_PCSORT_FIELD FromSortPath(string sortMemberPath)
        {
            SEC_QUOTE_PCSORT_FIELD sortField = SEC_QUOTE_PCSORT_FIELD.ESF_FIELD_NONE;
            switch (sortMemberPath)
            {
                case "EventDes":
                    sortField = SEC_QUOTE_PCSORT_FIELD.ESF_AUCTION_LIMIT_EVENTDESC;
                    break;
                case "Name":
                    sortField = SEC_QUOTE_PCSORT_FIELD.ESF_NAME;
                    break;
                case "BkAmount":
                    sortField = SEC_QUOTE_PCSORT_FIELD.ESF_AUCTION_LIMIT_AMOUNT;
                    break;
                case "CodeStatus":
                    sortField = SEC_QUOTE_PCSORT_FIELD.ESF_UPDOWNSTATUS;
                    break;
                case "ConRatio":
                    sortField = SEC_QUOTE_PCSORT_FIELD.ESF_CONRATIO;
                    break;
                case "LimitDesc":
                    sortField = SEC_QUOTE_PCSORT_FIELD.ESF_AUCTION_LIMIT_UPD;
                    break;
                case "ConRatioDesc":
                    sortField = SEC_QUOTE_PCSORT_FIELD.ESF_AUCTION_LIMIT_CONRATIO;
                    break;
                case "Reason":
                    sortField = SEC_QUOTE_PCSORT_FIELD.ESF_EM_SELECTREASON;
                    break;
                case "OpenNum":
                    sortField = SEC_QUOTE_PCSORT_FIELD.ESF_AUCTION_LIMIT_OPENNUM;
                    break;
                default:
                    break;
            }

            return sortField;
        }

        /// <summary>
        /// 服务端排序
        /// </summary>
        /// <param name="stockList">排序股票列表</param>
        /// <param name="sortDir">排序方向</param>
        /// <param name="field">排序类型</param>
        /// <param name="startIdx">排序起始坐标</param>
        /// <param name="wantNum">排序个数</param>
        /// <param name="isSortLimit">排序接口是否为pc_portfilio</param>
        protected void DoCustomStockListServerSort(List<String> stockList, int sortDir, SEC_QUOTE_PCSORT_FIELD field,
                                            int startIdx = 0, int wantNum = 0, bool isSortLimit = false)
        {
            // Every call within this class leaves startIdx and wantNum at 0; the request carries
            // the code list, field and direction unchanged.
            NFQuoteportfiliReq req = new NFQuoteportfiliReq()
            {
                vSecCode = stockList,
                eSortField = (int)field,
                eSortDir = sortDir,
                iStartIdx = startIdx,
                iWantNum = wantNum
            };

            IQuoteService service = LANBENOR.DataCenter.DataCenterContext.Get<IQuoteService>();
            // The reply is handled in a callback and passed to ServerCallBack together with the
            // paging and sort options of this request.
            service.GetPCQuotePortfiliSortAsync(req, DataCenterContext.QuoteLevel, (Response<NFQuoteSortRsp> result) =>
            {
                ServerCallBack(result, startIdx, wantNum, isSortLimit, sortDir);
            });
        }

        protected virtual void ServerCallBack(Response<NFQuoteSortRsp> result, int startIdx = 0, int wantNum = 0,
            bool isSortLimit = false, int sortDir = 0)
        {
            List<NFQuoteSortDesc> vNFQuoteSortDesc = null;
            List<IStock> stockList = new List<IStock>();

            // An error code or missing data leaves stockList empty, so the grid is cleared rather
            // than left as it was.
            if (result.Data != null && result.ErrorCode == 0)
            {
                vNFQuoteSortDesc = result.Data?.vNFQuoteSortDesc;
                if (vNFQuoteSortDesc == null)
                {
                    vNFQuoteSortDesc = new List<NFQuoteSortDesc>();
                }

                // Keeps the server's order and drops codes that are not in _stockDic or whose row
                // is not an AuctionLimitModel; each kept row is updated in place from its
                // snapshot.
                foreach (var snapshot in vNFQuoteSortDesc)
                {
                    if(_stockDic.TryGetValue(snapshot.sSecCode, out IStock model))
                    {
                        if(model is AuctionLimitModel dailyModel)
                        {
                            dailyModel.SetData(snapshot);
                            stockList.Add(model);
                        }                        
                    }
                }
            }

            UpdateDataSourceSort(stockList, isSortLimit, sortDir);
            OnLoopCompleted.Invoke();
        }

        public void SubscribeStock(List<String> list)
        {
            // Subscriptions made here are not recorded in _subscribeDic, so unloading a row does
            // not release them.
            QuoteCore.Subscribe(list, this, UpdateData, LANBENOR.Core.QuoteLevel.L1, true);
        }

        public void UnSubscribeStock(List<String> list)
        {
            // A list rejected by IsNull is ignored instead of being passed on.
            if (!list.IsNull())
                QuoteCore.UnSubscribe(list, this);
        }

        /// <summary>
        /// 不能在非UI线程频繁刷新
        /// </summary>
        /// <param name="snapshop"></param>
        public void UpdateData(SecQuote snapshop)
        {

            // A push for a code not in _stockDic is ignored; a known row is updated in place using
            // AuctionType, without rebuilding DataSource or re-sorting.
            if (_stockDic.TryGetValue(snapshop.sDtSecCode, out IStock model))
            {
                if(model is AuctionLimitModel dailyModel)
                {
                    dailyModel.SetData(snapshop, AuctionType);
                }
            }
        }

        /// <summary>
        /// 刷新优化
        /// </summary>
        /// <param name="list"></param>
        public void UpdateSortDataSource(List<IStock> list)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
            }));
        }

        public void UpdateDataSourceSort(List<IStock> list, bool isSortLimit = false,int sortDir = 0)
        {
            // Every list and selection change runs on the UI dispatcher; the call returns at once,
            // so DataSource is not yet updated when a caller continues.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                // dir is -1 when sortDir is positive, so sortDir 1 puts the strongest status first
                // and sortDir 0 puts the weakest first.
                int dir = 1;
                if (sortDir > 0 )
                {
                    dir = -1;
                }

                if (isSortLimit)
                {
                    // Only the server status-sort path re-sorts locally; every other caller passes
                    // its order through as it is.
                    list?.Sort((x, y) => dir * Compare(x, y));
                }

                SourceListInner.Clear();
                // The selected row is captured before the grid is unselected and the rows are
                // cleared, so that it can be restored afterwards.
                IStock oldSelected = dataGrid.SelectedItem as IStock;
                dataGrid.UnselectAll();
                DataSource.Clear();

                if (list != null)
                {
                    foreach (IStock item in list)
                    {
                        // The ST and new-listing filters apply only to rows whose tag is exactly
                        // "ST股"; every other row is added whatever the flags say.
                        if (Industry(item) == "ST股")
                        {
                            if (_isFilterSTStock)
                            {
                                // 屏蔽StIndustry
                                if (item.StockName.Contains(StockSecurityUtils.ST_PREFIX1))
                                {
                                    continue;
                                }
                            }
                            if (_isFilterNewStock)
                            {
                                // 屏蔽NewlistStockIndustry
                                if (Industry(item).Contains("0日上市")
                                    || Industry(item).Contains("1日上市")
                                    || Industry(item).Contains("2日上市")
                                    || Industry(item).Contains("3日上市")
                                    || Industry(item).Contains("4日上市")
                                    || Industry(item).Contains("5日上市"))
                                {
                                    continue;
                                }
                            }
                        }

                        DataSource.Add(item);
                    }
                }

                // SourceListInner receives exactly the rows kept in DataSource, in the same order.
                SourceListInner.InsertRange(DataSource);

                if (isSortLimit)
                {
                    // The earlier selection is restored only after a server status sort; every
                    // other refresh leaves the grid unselected.
                    if (oldSelected != null)
                    {
                        dataGrid.SelectedItem = oldSelected;
                    }
                }

                OnLoopCompleted?.Invoke();
            }));
        }

        private void SetDgSelectionChanged(IStock stock)
        {
            // Detaching the handler first keeps this programmatic selection from raising
            // DgQuote_SelectionChanged.
            dataGrid.SelectionChanged -= this.DgQuote_SelectionChanged; //记住取消选中SelectionChanged的独占                                                              
            dataGrid.SelectedItem = stock;
            dataGrid.SelectionChanged += this.DgQuote_SelectionChanged;
        }
        protected void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region stockListControlI

        /// <summary>
        /// Returns false for every code, so the checked command never runs from this grid.
        /// </summary>
        public bool CanExecuteCheckedCommand(string code)
        {
            return false;
        }

        public void ExecuteCheckedCommand(string code)
        {
        }

        public void UpdatePageSetting(int startIdx, int pageSize)
        {

        }

        public void ExecuteSetPlateNumCommand(Object obj)
        {
        }
        public void SetReasonSwitch(bool isSplitReason)
        {
        }
        #endregion

        /// <summary>
        /// Orders two AuctionLimitModel rows by the GetLimitStatus of their iCodeStatus, so "4"
        /// sorts after "3"; if either row is another IStock type, the pair counts as equal.
        /// </summary>
        private int Compare(IStock x, IStock y)
        {
            if (x is AuctionLimitModel obj1 && y is AuctionLimitModel obj2)
            {
                int x1 = GetLimitStatus(obj1.iCodeStatus);
                int y1 = GetLimitStatus(obj2.iCodeStatus);
                if (x1 > y1)
                {
                    return 1;
                }
                else if (x1 < y1)
                {
                    return -1;
                }
            }
            return 0;
        }
    }
}
