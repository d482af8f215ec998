/*
 * Hosts a plate-category bar and a quote grid. Selecting a category in the bar records its type
 * and code and loads the first page of index or plate-stock quotes into the grid. Crosslink
 * messages, watch-list commands and double-clicks later reuse that stored type and code to reload
 * or re-sort the grid. A re-sort reads the grid's current sorted column and direction, sends a
 * sort request to the quote service, and applies the returned order on the UI thread at
 * ContextIdle priority. Watch-list add and remove call the portfolio service on a background task
 * and change the grid through the dispatcher only after a zero error code. Quote-level and
 * permission changes rebuild the bar template, and only the constructor's template call hooks the
 * bar's Selected event.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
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

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// 沪深
    /// </summary>
    public partial class HuShen : AIModuleBase, ITabItemStockNotification
    {
        /// <summary>
        /// Code of the last selected plate category (or of the sort set that SetType switched an
        /// index category to), set after its data request is issued. For index categories it must
        /// be a SEC_QUOTE_PCSORT_SET member name. For plate categories it is sent as the plate code.
        /// </summary>
        private string sec_code;

        /// <summary>
        /// Type of the category last chosen in the plate bar. SetType and the double-click handler
        /// branch on it, so before any selection they act on the enum's default value.
        /// </summary>
        private E_SEC_TYPE sec_type;

        /// <summary>
        /// Field list sent as vReqField in every sort request this class builds.
        /// </summary>
        private List<int> ReqField = new List<int> { 0, 2 };

        /// <summary>
        /// Parameterless construction uses the HuShen module id and no window id.
        /// </summary>
        public HuShen() : this(ModuleIdEnum.Stare_HuShen, null)
        {
        }

        public HuShen(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            this.InitializeComponent();

            //删除订阅
            DataCenterContext.QuoteLevelChanged -= DataCenterContext_QuoteLevelChanged;
            // The handler is removed before it is added so that this instance is subscribed at
            // most once.
            DataCenterContext.QuoteLevelChanged += DataCenterContext_QuoteLevelChanged;
            // Only this call passes true, and only that path subscribes AiPlateBar_Selected; every
            // later call just refreshes the bar.
            this.SetTemplate(true);

            // The list name starts as the localized 沪深 label and is replaced by the category name
            // on each selection. Double-click messages carry it as their Tag.
            this.AssignListName = LanguageTool.GetValue(LangId.CPP_LangType_hushen);
            this.IsAssignList = true;

            // The right-click menu is attached only after the grid has applied its template.
            this.aiQuoteGridDefault.AppliedTemplate += AiQuotePageGrid_AppliedTemplate;
            this.SetSingletonID(windowId);
            // Permission updates are routed to a handler of the same name, so they also refresh
            // the bar template.
            Singleton<PermissionManager>.Instance.PermissionUpdated += DataCenterContext_QuoteLevelChanged;
        }

        /// <summary>
        /// Refreshes the plate bar only when the permission list is null or holds an entry tagged
        /// HushenList. Example: a list holding only other tags returns early, while a null list
        /// falls through and refreshes.
        /// </summary>
        private void DataCenterContext_QuoteLevelChanged(object sender, System.Collections.Generic.List<ProductPermission> obj)
        {
            if (!obj.IsNull())
            {
                if (obj.FindIndex(p => p.Tag == LANBENOR.Model.GoodsStockKind.HushenList.ToString()) < 0)
                {
                    return;
                }
            }
            // The refresh is queued at Background priority, so it waits behind pending input and
            // render work.
            base.Dispatcher.InvokeAsync(() =>
            {
                this.SetTemplate();
            }, DispatcherPriority.Background);
        }
        /// <summary>
        /// Quote-level changes refresh the bar at once, with no permission filter.
        /// </summary>
        private void DataCenterContext_QuoteLevelChanged(QuoteLevelEventArgs obj)
        {
            this.SetTemplate();
        }

        /// <summary>
        /// Page size for first loads: each load starts at index 0 and asks for 50 rows.
        /// </summary>
        private int managePageSize = 50;

        public event GenericRoutedEventHandler<MQuote> StockChanged;
        /// <summary>
        /// Defers the bar update to the dispatcher, so this method can be called from any thread.
        /// It passes this module's id and singleton id to the bar.
        /// </summary>
        public void SetTemplate(bool isConstructor = false)
        {
            base.Dispatcher.BeginInvoke(new Action(() => {
                if (isConstructor)
                {
                    // First setup passes isSelected: true. The handler is removed and then added
                    // so that it is attached once.
                    this.aiPlateBarForHS.SetTemplate(this.ModuleId, this.SingletonID, isSelected: true);
                    this.aiPlateBarForHS.Selected -= AiPlateBar_Selected;
                    this.aiPlateBarForHS.Selected += AiPlateBar_Selected;
                }
                else
                {
                    this.aiPlateBarForHS.SetTemplate(this.ModuleId, this.SingletonID);
                }
            }));
            
        }

        /// <summary>
        /// 板块类别选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AiPlateBar_Selected(object sender, GenericRoutedEventArgs<MPlateCategory> e)
        {
            //选中板块类别
            this.AssignListName = e.Value.sSecName;
            
            //选中板块时请求数据
            sec_type = e.Value.sSecType;
            // Each case loads page 0 with managePageSize rows. STYPE_NONE instead clears the grid
            // and shows a no-data tip.
            E_SEC_TYPE tab = e.Value.sSecType;
            switch (tab)
            {
                case E_SEC_TYPE.STYPE_NONE:
                    this.aiQuoteGridDefault.ItemSource = new List<MQuote>();
                    MessageLightDialog.ShowTip(LanguageTool.GetValue(LangId.CallRefuse_No), LanguageTool.GetValue(LangId.NoData));
                    break;
                //板块--指数   
                case E_SEC_TYPE.STYPE_LIST_SEC_INDEX:
                case E_SEC_TYPE.STYPE_FH_INDEX:
                    // Index categories carry a sort-set member name as their code. If the name
                    // does not parse, no request is made, but sec_code is still stored below.
                    if (Enum.TryParse(e.Value.sDtSecCode, out SEC_QUOTE_PCSORT_SET sortSet))
                    {
                        Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(sortSet, this.aiQuoteGridDefault, 0, managePageSize, false);
                    }
                    break;
                case E_SEC_TYPE.STYPE_PLATE:
                    // Plate categories send their code directly as the plate code.
                    Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateStockList(e.Value.sDtSecCode, this.aiQuoteGridDefault, string.Empty, 0, managePageSize, false);
                    break;
            }
            // Stored after the request so that SetType and double-click re-sorts reuse the same
            // code.
            sec_code = e.Value.sDtSecCode;
        }

        /// <summary>
        /// 沪深表双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AiQuoteGridDefault_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            // The message carries the clicked snapshot, the current category name as Tag and the
            // grid's stock list, and it goes to the individual-share module.
            MMsgContent msgContent = new MMsgContent(e.QuoteSnapshot, SenderType.Stock_List_Double_Click);
            msgContent.Tag = AssignListName;
            msgContent.StockList = e.StockList;
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.IndividualShare, msgContent);
            // After the crosslink is sent, the grid is re-sorted for the current category through
            // the overload that takes the message.
            AiQuoteGridDefault_QuoteGridDoubleClicked(msgContent);
        }

        /// <summary>
        /// 沪深表选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AiQuoteGridDefault_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            // The selected quote and its list are kept in fields. Then StockChanged listeners and
            // the own-plate view are notified.
            mQuote = e.QuoteSnapshot;
            mQuotes = e.StockList;
            StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            OwnPlate.UpdateOwnPlate(e);
        }

        private void AiQuoteGridDefault_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
        }

        private void AiQuotePageGrid_AppliedTemplate()
        {
            // A new helper is built for the grid each time the template is applied, and the
            // instance is not kept.
            new MouseRightMenuHelperEx<MQuote>(this.aiQuoteGridDefault, false);
        }

        public void InitData()
        {
            // Only clears the first-load flag; later calls do nothing.
            if (base.isFirstLoad == true)
            {
                base.isFirstLoad = false;
            }
        }



        /// <summary>
        /// Handles watch-list commands on the UI thread at Render priority. QUOTE commands look up
        /// the custom category of the matching market and then clear, remove, or add/pin a stock.
        /// TYPE commands switch to the sort set given by elementType.
        /// </summary>
        public void SetOwnPlate(OwnPlateModel model)
        {
            base.Dispatcher.BeginInvoke(new Action(() => {
                // Categories come from the bar's OwnPlate big plate, indexed by that enum value
                // converted to int.
                var _platecategories = this.aiPlateBarForHS.BigPlates[Convert.ToInt32(HuShenBigPlate.OwnPlate)].BasePlateCategories;
                switch (model.modelType)
                {
                    case OwnPlateControlModel.QUOTE:
                        var _quoteCategory = _platecategories.FirstOrDefault(p => p.sSecName == "自定义" && p.sMarketNow == model.QuotePlateCategory?.sMarketNow);//用数据中心获取当前所属市场板块，避免切换语言和修改配置导致要调整的目标变化
                        // If no custom category is found, or its code is not a sort-set name,
                        // _quoteSet keeps the enum default and is still used below.
                        Enum.TryParse(_quoteCategory?.sDtSecCode, out SEC_QUOTE_PCSORT_SET _quoteSet);
                        switch (model.sortType)
                        {
                            //清空自选股
                            case QuickSortType.Empty:
                                if (_quoteCategory != null)
                                {
                                    // Empty reloads the custom category's stock list with the view
                                    // model's default paging.
                                    Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateStockList(_quoteCategory.sDtSecCode, this.aiQuoteGridDefault);
                                }
                                break;
                            //删除自选股
                            case QuickSortType.Remove:
                                // Removal needs the stock to be in the grid; otherwise nothing
                                // happens.
                                var _quoteWant = this.aiQuoteGridDefault.QuoteGridList.FindIndex(p => p.SecCode == model.SecCode);
                                if (_quoteWant >= 0)
                                {
                                    var _willRemoves = new List<MQuote>();
                                    _willRemoves.Add(this.aiQuoteGridDefault.QuoteGridList[_quoteWant]);
                                    RemoveStock(_willRemoves);
                                    // The reload is queued right away and does not wait for the
                                    // background delete to finish.
                                    this.SetType(_quoteSet);
                                }
                                break;
                            //增加或置顶自选股
                            default:
                                // QuickSortType is mapped to a sort field by member name. A name
                                // with no match leaves _setType at its default.
                                var _sortType = Enum.TryParse(model.sortType.ToString(), out SEC_QUOTE_PCSORT_FIELD _setType);
                                // The stock is looked up by SecCode. If it is already present,
                                // the grid is rebound to that source's list and re-sorted.
                                var _dataSource = this.aiQuoteGridDefault.QuoteSource.Find(p => p.SecCode == model.SecCode);
                                if (_dataSource != null)
                                {
                                    this.aiQuoteGridDefault.ItemSource = _dataSource.QuoteGridList;
                                    SetType(_quoteSet, _setType);
                                }
                                else
                                {
                                    //增加，必须要先将此股票加入到自选股里
                                    AddStockList(model.SecCode, () => {
                                        // Runs only after a successful save, on the UI thread. If
                                        // the stock is still missing from QuoteSource, nothing is
                                        // rebound.
                                        var _addedSource = this.aiQuoteGridDefault.QuoteSource.Find(p => p.SecCode == model.SecCode);
                                        if (_addedSource != null)
                                        {
                                            this.aiQuoteGridDefault.ItemSource = _addedSource.QuoteGridList;
                                            SetType(_quoteSet, _setType, true);
                                        }
                                    });
                                }
                                break;
                        }
                    
                        break;
                    case OwnPlateControlModel.TYPE:
                        // elementType is cast straight to a sort set, with no range check.
                        SetType((SEC_QUOTE_PCSORT_SET)model.elementType);
                        break;

                }
            }), System.Windows.Threading.DispatcherPriority.Render);
                        
        }

        /// <summary>
        /// 板块排序
        /// </summary>
        /// <param name="sortSet"></param>
        /// <param name="setType"></param>
        /// <param name="isAdd"></param>
        private void SetType(SEC_QUOTE_PCSORT_SET sortSet, SEC_QUOTE_PCSORT_FIELD setType, bool isAdd = false)
        {
            // Re-sorts the current category without reloading it. The direction is 1 for an
            // ascending sorted column and 0 otherwise. The field comes from the column's
            // SortMemberPath, or is SectorFieldRisePercent when no column is sorted. The request
            // is sent with iStartIdx 0 and iWantNum 0.
            base.Dispatcher.BeginInvoke(new Action(() => {
                switch (sec_type)
                {
                    case E_SEC_TYPE.STYPE_NONE:
                        //联动板块选中项——板块Bar
                        this.aiQuoteGridDefault.ItemSource = new List<MQuote>();
                        MessageLightDialog.ShowTip(LanguageTool.GetValue(LangId.CallRefuse_No), LanguageTool.GetValue(LangId.NoData));
                        break;
                    case E_SEC_TYPE.STYPE_LIST_SEC_INDEX:
                        //联动板块选中项——板块Bar
                        var value5 = this.aiQuoteGridDefault.SortedColumn;
                        // Example: a column sorted descending, or no sorted column at all, gives
                        // 0; only Ascending gives 1.
                        int sortDir5 = value5?.SortDirection == ListSortDirection.Ascending ? 1 : 0;
                        SEC_QUOTE_PCSORT_FIELD setType5 = SEC_QUOTE_PCSORT_FIELD.SectorFieldRisePercent;
                        // A SortMemberPath that is not a field name skips the request entirely.
                        if (Enum.TryParse(this.aiQuoteGridDefault.SortedColumn == null ? setType5.ToString() : this.aiQuoteGridDefault.SortedColumn.SortMemberPath, out setType5))
                        {
                            var req = new NFQuoteSortReq
                            {
                                iSortSet = (int)sortSet,
                                eSortField = (int)setType5,
                                eSortDir = sortDir5,
                                iStartIdx = 0,
                                iWantNum = 0,
                                vReqField = ReqField,
                            };

                            // The result is posted to the dispatcher at ContextIdle before the
                            // grid is touched. A null response, null data or null list leaves the
                            // grid as it is.
                            DataCenterContext.Get<IQuoteService>().GetPCQuoteSortAsync(req, DataCenterContext.QuoteLevel, (r) =>
                            {
                                var sortDesc = r?.Data?.vNFQuoteSortDesc;
                                this.Dispatcher?.BeginInvoke(new Action(() =>
                                {
                                    if (sortDesc != null)
                                    {
                                        this.aiQuoteGridDefault.UpdateListBySort(sortDesc);
                                    }
                                }), DispatcherPriority.ContextIdle);
                            });
                        }
                        break;
                    // Same request as the list-index case, built from the same sortSet.
                    case E_SEC_TYPE.STYPE_FH_INDEX:
                        //联动板块选中项——板块Bar
                        var value7 = this.aiQuoteGridDefault.SortedColumn;
                        int sortDir7 = value7?.SortDirection == ListSortDirection.Ascending ? 1 : 0;
                        SEC_QUOTE_PCSORT_FIELD setType7 = SEC_QUOTE_PCSORT_FIELD.SectorFieldRisePercent;
                        if (Enum.TryParse(this.aiQuoteGridDefault.SortedColumn == null ? setType7.ToString() : this.aiQuoteGridDefault.SortedColumn.SortMemberPath, out setType7))
                        {
                            var req = new NFQuoteSortReq
                            {
                                iSortSet = (int)sortSet,
                                eSortField = (int)setType7,
                                eSortDir = sortDir7,
                                iStartIdx = 0,
                                iWantNum = 0,
                                vReqField = ReqField,
                            };

                            DataCenterContext.Get<IQuoteService>().GetPCQuoteSortAsync(req, DataCenterContext.QuoteLevel, (r) =>
                            {
                                var sortDesc = r?.Data?.vNFQuoteSortDesc;
                                this.Dispatcher?.BeginInvoke(new Action(() =>
                                {
                                    if (sortDesc != null)
                                    {
                                        this.aiQuoteGridDefault.UpdateListBySort(sortDesc);
                                    }
                                }), DispatcherPriority.ContextIdle);
                            });
                        }
                        break;
                    case E_SEC_TYPE.STYPE_PLATE:
                        //联动板块选中项——板块Bar
                        var value6 = this.aiQuoteGridDefault.SortedColumn;
                        int sortDir6 = value6?.SortDirection == ListSortDirection.Ascending ? 1 : 0;
                        SEC_QUOTE_PCSORT_FIELD setType6 = SEC_QUOTE_PCSORT_FIELD.SectorFieldRisePercent;
                        if (Enum.TryParse(this.aiQuoteGridDefault.SortedColumn == null ? setType6.ToString() : this.aiQuoteGridDefault.SortedColumn.SortMemberPath, out setType6))
                        {
                            // Plate categories sort by the plate code in sec_code instead of by a
                            // sort set.
                            var req = new NFQuotePlateStockListReq
                            {
                                sPlateCode = sec_code,
                                eSortField = (int)setType6,
                                eSortDir = sortDir6,
                                iStartIdx = 0,
                                iWantNum = 0,
                                vReqField = ReqField,
                            };

                            DataCenterContext.Get<IQuoteService>().GetPCQuotePlateStockListSortAsync(req, DataCenterContext.QuoteLevel, (r) =>
                            {
                                var sortDesc = r?.Data?.vNFQuoteSortDesc;
                                this.Dispatcher?.BeginInvoke(new Action(() =>
                                {
                                    if (sortDesc != null)
                                    {
                                        this.aiQuoteGridDefault.UpdateListBySort(sortDesc);
                                    }
                                }), DispatcherPriority.ContextIdle);
                            });
                        }
                        break;
                }
            }), DispatcherPriority.Render);

        }

        /// <summary>
        /// 板块切换
        /// </summary>
        /// <param name="sortSet"></param>
        public void SetType(SEC_QUOTE_PCSORT_SET sortSet)
        {
            // Switches the grid to a new sort set, or reloads the plate, depending on the stored
            // category type.
            base.Dispatcher.BeginInvoke(new Action(() => {
                switch (sec_type)
                {
                    case E_SEC_TYPE.STYPE_NONE:
                        //联动板块选中项——板块Bar
                        this.aiQuoteGridDefault.ItemSource = new List<MQuote>();
                        MessageLightDialog.ShowTip(LanguageTool.GetValue(LangId.CallRefuse_No), LanguageTool.GetValue(LangId.NoData));
                        break;
                    case E_SEC_TYPE.STYPE_LIST_SEC_INDEX:
                    case E_SEC_TYPE.STYPE_FH_INDEX:
                        // An index category loads the requested sort set, which becomes the code
                        // that later re-sorts use.
                        Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateIndexList(sortSet, this.aiQuoteGridDefault, 0, managePageSize, false);
                        sec_code = sortSet.ToString();
                        break;
                    case E_SEC_TYPE.STYPE_PLATE:
                        // A plate reloads the stored sec_code from page 0.
                        Singleton<QuoteGridQueryDataViewModel>.Instance.GetPlateStockList(sec_code, this.aiQuoteGridDefault, string.Empty, 0, managePageSize, false);
                        break;
                }
            }), DispatcherPriority.Render);
            
        }

        /// <summary>
        /// MStareMsgParam with both cType and sType re-sorts. With only cType it shows that set.
        /// With neither it is ignored. OwnPlateModel messages go to the watch-list handling.
        /// </summary>
        /// <summary>
        /// Jump from the stare main panel: shows the sort set, if one is given.
        /// </summary>
        public void OnCrosslinkedMsg(SEC_QUOTE_PCSORT_SET? cType)
        {
            // A null set does nothing.
            if (cType != null)
            {
                this.SetType(cType.Value);
            }
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {
            // Messages without content are ignored.
            var content = msg.MsgContent;
            if (content != null)
            {
                if (content is MStareMsgParam param)
                {
                    if (param.cType != null && param.sType != null)
                    {
                        // With both values present, the grid re-sorts within the given set.
                        this.SetType(param.cType.Value, param.sType.Value, param.SortDirection);
                    }
                    else if (param.cType != null)
                    {
                        this.SetType(param.cType.Value);
                    }
                }
                else if (content is OwnPlateModel value2)
                {
                    // Watch-list commands go to SetOwnPlate, which runs on the dispatcher.
                    SetOwnPlate(value2);
                }
            }
        }

        private void AiQuoteGridDefault_QuoteGridDoubleClicked(MMsgContent msgContent)
        {
            #region 双击后处理

            // Repeats the current category's sort request after a double-click, using the same
            // direction and field rules as SetType. STYPE_NONE does nothing.
            E_SEC_TYPE tab = sec_type;
            switch (tab)
            {
                //沪深不接收板块code
                case E_SEC_TYPE.STYPE_NONE:
                    break;
                //板块--指数   
                case E_SEC_TYPE.STYPE_LIST_SEC_INDEX: 
                case E_SEC_TYPE.STYPE_FH_INDEX:
                    // sec_code must be a sort-set name here; a plate-bar code that does not parse
                    // sends nothing.
                    if (Enum.TryParse(sec_code, out SEC_QUOTE_PCSORT_SET sortSet))
                    {
                        int sortDir = this.aiQuoteGridDefault.SortedColumn?.SortDirection == ListSortDirection.Ascending ? 1 : 0;
                        SEC_QUOTE_PCSORT_FIELD setType = SEC_QUOTE_PCSORT_FIELD.SectorFieldRisePercent;
                        if (Enum.TryParse(this.aiQuoteGridDefault.SortedColumn == null ? setType.ToString() : this.aiQuoteGridDefault.SortedColumn.SortMemberPath, out setType))
                        {
                            var req = new NFQuoteSortReq
                            {
                                iSortSet = (int)sortSet,
                                eSortField = (int)setType,
                                eSortDir = sortDir,
                                iStartIdx = 0,
                                iWantNum = 0,
                                vReqField = ReqField,
                            };

                            DataCenterContext.Get<IQuoteService>().GetPCQuoteSortAsync(req, DataCenterContext.QuoteLevel, (r) =>
                            {
                                var sortDesc = r?.Data?.vNFQuoteSortDesc;
                                this.Dispatcher?.BeginInvoke(new Action(() =>
                                {
                                    if (sortDesc != null)
                                    {
                                        this.aiQuoteGridDefault.UpdateListBySort(sortDesc);
                                    }
                                }), DispatcherPriority.ContextIdle);
                            });
                        }
                    }
                    break;
                // Plate categories re-sort by the stored plate code.
                case E_SEC_TYPE.STYPE_PLATE:
                    //沪深
                    int sortDir2 = this.aiQuoteGridDefault.SortedColumn?.SortDirection == ListSortDirection.Ascending ? 1 : 0;
                    SEC_QUOTE_PCSORT_FIELD setType2 = SEC_QUOTE_PCSORT_FIELD.SectorFieldRisePercent;
                    if (Enum.TryParse(this.aiQuoteGridDefault.SortedColumn == null ? setType2.ToString() : this.aiQuoteGridDefault.SortedColumn.SortMemberPath, out setType2))
                    {
                        var req = new NFQuotePlateStockListReq
                        {
                            sPlateCode = sec_code,
                            eSortField = (int)setType2,
                            eSortDir = sortDir2,
                            iStartIdx = 0,
                            iWantNum = 0,
                            vReqField = ReqField,
                        };

                        DataCenterContext.Get<IQuoteService>().GetPCQuotePlateStockListSortAsync(req, DataCenterContext.QuoteLevel, (r) =>
                        {
                            var sortDesc = r?.Data?.vNFQuoteSortDesc;
                            this.Dispatcher?.BeginInvoke(new Action(() =>
                            {
                                if (sortDesc != null)
                                {
                                    this.aiQuoteGridDefault.UpdateListBySort(sortDesc);
                                }
                            }), DispatcherPriority.ContextIdle);
                        });
                    }
                    break;
            }

            #endregion
        }
    
        /// <summary>
        /// 加入自选股（后台保存），保存成功后重新装入当前列表并回到界面线程执行 done
        /// </summary>
        private void AddStockList(string secCode, Action done)
        {
            // The portfolio group wraps this single code.
            var group = new GroupInfo(string.Empty) { vProSecInfo = new List<ProSecInfo> { new ProSecInfo { sDtSecCode = secCode } } };
            // The save runs on a thread-pool task so the UI does not block on the service call.
            System.Threading.Tasks.Task.Run(() =>
            {
                var rsp = DataCenterContext.Get<IPortfolioService>().AddPortfolio(group);
                // A null response or a nonzero error code ends silently: the grid is not changed
                // and done never runs.
                if (rsp == null || rsp.ErrorCode != 0)
                {
                    return;
                }
                base.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // The new row is appended to a copy of the current list, which is then
                    // rebound, and done runs in the same dispatcher call.
                    this.aiQuoteGridDefault.ItemSource = this.aiQuoteGridDefault.QuoteGridList.Concat(new[] { new MQuote(secCode) }).ToList();
                    done?.Invoke();
                }));
            });
        }

        /// <summary>
        /// 从自选股删除（后台保存）；保存成功后从表格移去这些行
        /// </summary>
        private void RemoveStock(List<MQuote> quotes)
        {
            // Codes are captured before the task starts, so the filter below uses the same set
            // that was sent.
            var codes = quotes.Select(q => q.SecCode).ToList();
            var group = new GroupInfo(string.Empty) { vProSecInfo = codes.Select(c => new ProSecInfo { sDtSecCode = c }).ToList() };
            System.Threading.Tasks.Task.Run(() =>
            {
                var rsp = DataCenterContext.Get<IPortfolioService>().DelPortfolio(group);
                if (rsp == null || rsp.ErrorCode != 0)
                {
                    // On failure the grid is left as it is.
                    return;
                }
                base.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Every row whose code is in the removed set is dropped, duplicates included.
                    this.aiQuoteGridDefault.ItemSource = this.aiQuoteGridDefault.QuoteGridList.Where(q => !codes.Contains(q.SecCode)).ToList();
                }));
            });
        }
    }
}
