/*
 * Shows the default watchlist group in a quote grid and feeds the selected security to the minute,
 * K-line and index K-line fund-flow analysis controls. The constructor wires quote-level, template
 * and permission events, then InitData loads the list once through an asynchronous sort request
 * whose result is applied on the dispatcher. Selecting a row updates the analysis controls, the
 * current quote (mQuote) and list (mQuotes), and raises StockChanged. Double-clicking sends the
 * quote and list to the IndividualShare module and reloads the full list, after which
 * RefreshListContent keeps the prior selection if its code is still present.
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
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// StockCapital.xaml 的交互逻辑
    /// </summary>
    public partial class StockCapital : AIModuleBase, ITabItemStockNotification
    {
        /// <summary>
        /// Sent as vReqField only in refresh requests; the initial load sends no field list.
        /// </summary>
        private readonly List<int> weightList = new List<int>() { 0, 2 };
        public StockCapital() : this(ModuleIdEnum.Stare_StockCapital, null)
        {

        }

        public StockCapital(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            InitializeComponent();
            // The same list name becomes the Tag of the message sent on double-click.
            IsAssignList = true;
            AssignListName = "TabBarListName";
            // Removing before adding keeps this instance's handler subscribed at most once.
            DataCenterContext.QuoteLevelChanged -= DataCenterContext_QuoteLevelChanged;
            DataCenterContext.QuoteLevelChanged += DataCenterContext_QuoteLevelChanged;//行情权限刷新
            // Called with true here before InitData requests data; quote-level and permission
            // changes call it without the flag.
            SetTemplate(true);
            quoteGrid.AppliedTemplate += QuoteGrid_AppliedTemplate;
            InitData();
            this.SetSingletonID(windowId);
            //订阅权限刷新
            PermissionManager.Instance.PermissionUpdated += ProductPermission_PermissionUpdated;
        }
        /// <summary>
        /// 提供给设置面板更换自选分组接口
        /// </summary>
        public event GenericRoutedEventHandler<MQuote> StockChanged;

        /// <summary>
        /// 行情切换权限等级
        /// </summary>
        /// <param name="e"></param>
        private void DataCenterContext_QuoteLevelChanged(QuoteLevelEventArgs e)
        {
            SetTemplate();
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }
        /// <summary>
        /// 设置分时图模板
        /// </summary>
        public void SetTemplate(bool isConstructor = false)
        {
        }
        /// <summary>
        /// 左键单击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuoteGrid_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            //资金分析图清空后加载
            minuteAnalyse.BaseStockInfo = e.QuoteSnapshot.Snapshot;
            klineAnalyse.BaseStockInfo = e.QuoteSnapshot.Snapshot;
            // Only codes that have an associated index quote show the index K-line analysis;
            // otherwise its row is collapsed through SetIndexKlineVisible.
            SecQuote indexQuote = DataCenterContext.Get<IBaseData>().GetIndexQuote(e.QuoteSnapshot.SecCode);
            if (indexQuote != null)
            {
                indexKlineAnalyse.BaseStockInfo = indexQuote;
                SetIndexKlineVisible(Visibility.Visible);
            }
            else
            {
                SetIndexKlineVisible(Visibility.Collapsed);
            }
            // mQuote and mQuotes are updated before StockChanged is raised, so handlers see the
            // new selection together with the grid's current list.
            mQuote = e.QuoteSnapshot;
            //当前行情列表的IMQuoteCollection
            mQuotes = quoteGrid.ItemSource;
            StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(e.QuoteSnapshot));
            OwnPlate.UpdateOwnPlate(e, false);
        }
        /// <summary>
        /// 双击事件处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QuoteGrid_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            // The message carries the clicked quote and the event's stock list as a left
            // double-click, tagged with the list name and marked ListDataHandleType.Auto.
            MMsgContent msgContent = new MMsgContent(e.QuoteSnapshot, SenderType.LeftDoubleClick, e.StockList);
            msgContent.Tag = AssignListName;
            msgContent.ListDataHandle = ListDataHandleType.Auto;
            CrosslinkManager.Instance.Send(ModuleIdEnum.IndividualShare, msgContent);
            // After the hand-off, the full list is fetched again; its result replaces the grid
            // contents, and RefreshListContent restores the selection.
            RefreshStockData();
        }

        private void QuoteGrid_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {

        }

        /// <summary>
        /// 设置指数资金分析是否显示（类似隐藏，切换股票的时候，资金分析图重置，需要重新加载数据，不然间隔时间显示无流入流出数据）
        /// </summary>
        /// <param name="visibility"></param>
        private void SetIndexKlineVisible(Visibility visibility)
        {
            if (visibility == Visibility.Visible)
            {
                // Showing turns the first Auto row into a 1* row so it shares the leftover height;
                // hiding turns the first star row back to Auto, so the collapsed control's row
                // takes no space. With one 1* row and one Auto row, showing gives two 1* rows that
                // split the height evenly. If no row matches, only Visibility changes.
                RowDefinition defn = grid.RowDefinitions.FirstOrDefault(s => s.Height.IsAuto);
                if (defn != null)
                {
                    defn.Height = new GridLength(1, GridUnitType.Star);
                }
            }
            else
            {
                RowDefinition defn = grid.RowDefinitions.FirstOrDefault(s => s.Height.IsStar);
                if (defn != null)
                {
                    defn.Height = new GridLength(1, GridUnitType.Auto);
                }
            }
            indexKlineAnalyse.Visibility = visibility;
        }

        /// <summary>
        /// 第一次默认自选股分组
        /// </summary>
        public void InitData()
        {
            // isFirstLoad guards the load, so calls after the first do nothing.
            if (!isFirstLoad) return;

            LoadStockData();

            isFirstLoad = false;
        }

        private void LoadStockData()
        {
            //自选股列表加载自选股数据
            quoteGrid.IsLoading = true;
            SEC_QUOTE_PCSORT_FIELD sortField = SEC_QUOTE_PCSORT_FIELD.SORT_QUOTE_RECOMMEND;
            // With no sorted column, the default's own name is parsed, giving
            // SORT_QUOTE_RECOMMEND; otherwise the column's SortMemberPath must name an enum
            // member, and a name that doesn't parse leaves sortField at the enum's zero value,
            // which TryParse sets on failure.
            Enum.TryParse<SEC_QUOTE_PCSORT_FIELD>(quoteGrid.SortedColumn == null ? sortField.ToString() : quoteGrid.SortedColumn.SortMemberPath, out sortField);
            // The first load asks for 50 entries from index 0 with direction 0, whatever the
            // grid's sort direction is.
            NFQuoteSortReq req = new NFQuoteSortReq
            {
                iSortSet = (int)SortSet.SortSet_DefaultGroupOptional,
                eSortField = (int)sortField,
                eSortDir = 0,
                iStartIdx = 0,
                iWantNum = 50,
            };
            //默认自选股分组
            DataCenterContext.Get<IQuoteService>().GetPCQuoteSortAsync(req, DataCenterContext.QuoteLevel, (s) =>
            {
                // A nonzero ErrorCode or missing Data drops the response; a descriptor list that
                // is null or flagged by IsNull returns before the grid is touched.
                if (s.Data != null && s.ErrorCode == 0)
                {
                    List<MQuote> stocks = new List<MQuote>();
                    if (s.Data.vNFQuoteSortDesc == null || s.Data.vNFQuoteSortDesc.IsNull()) return;
                    s.Data.vNFQuoteSortDesc?.ForEach(k =>
                    {
                        // Each descriptor becomes an MQuote built from its code and filled by
                        // SetData, keeping the server's order.
                        var quote = new MQuote(k.sSecCode); quote.SetData(k, true, true); stocks.Add(quote);
                    });
                    //数据填充异步执行
                    Dispatcher?.BeginInvoke(new Action(() =>
                    {
                        // Only a nonempty result sets the first stock as current and raises
                        // StockChanged; the grid is given the new collection either way.
                        if (stocks.Count > 0)
                        {
                            this.mQuote = stocks[0];
                            // mQuotes and the grid receive separate ImmutableMQuoteCollection
                            // instances built from the same list.
                            this.mQuotes = new ImmutableMQuoteCollection(stocks);
                            StockChanged?.Invoke(this, new GenericRoutedEventArgs<MQuote>(stocks[0]));
                        }
                        //行情列表显示数据
                        quoteGrid.ItemSource = new ImmutableMQuoteCollection(stocks);
                    }), DispatcherPriority.ContextIdle);
                }
            });
        }

        #region 刷新行情列表数据调用
        /// <summary>
        /// 刷新行情列表数据
        /// </summary>
        private void RefreshStockData()
        {
            SEC_QUOTE_PCSORT_FIELD sortField = SEC_QUOTE_PCSORT_FIELD.SORT_QUOTE_RECOMMEND;
            Enum.TryParse<SEC_QUOTE_PCSORT_FIELD>(quoteGrid.SortedColumn == null ? sortField.ToString() : quoteGrid.SortedColumn.SortMemberPath, out sortField);
            // Unlike the first load, this request follows the grid's direction (1 for ascending, 0
            // otherwise), sets iWantNum to 0 and sends weightList as vReqField.
            NFQuoteSortReq request = new NFQuoteSortReq()
            {
                iSortSet = (int)SortSet.SortSet_DefaultGroupOptional,
                eSortField = (int)sortField,
                eSortDir = quoteGrid.SortedColumn?.SortDirection == System.ComponentModel.ListSortDirection.Ascending ? 1 : 0,
                iStartIdx = 0,
                iWantNum = 0,//全拉代码数
                vReqField = weightList,
            };
            DataCenterContext.Get<IQuoteService>().GetPCQuoteSortAsync(request, DataCenterContext.QuoteLevel, (s) =>
            {
                if (s.Data != null && s.ErrorCode == 0)
                {
                    List<MQuote> stocks = new List<MQuote>();
                    if (s.Data.vNFQuoteSortDesc.IsNull()) return;
                    s.Data.vNFQuoteSortDesc?.ForEach(k =>
                    {
                        var quote = new MQuote(k.sSecCode); quote.SetData(k, true, true); stocks.Add(quote);
                    });
                    //数据填充异步执行
                    Dispatcher?.BeginInvoke(new Action(() =>
                    {
                        //行情列表显示数据
                        quoteGrid.ItemSource = new ImmutableMQuoteCollection(stocks);
                        // Runs after the new collection is assigned, so the lookup searches the
                        // refreshed rows.
                        RefreshListContent();
                    }), DispatcherPriority.ContextIdle);
                }
            });
        }
        #endregion

        /// <summary>
        /// 菜单权限改变处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProductPermission_PermissionUpdated(object sender, List<ProductPermission> e)
        {
            //1、判断核心价值行情产品权限标识(打开消息列表)
            if (!e.IsNull())
            {
                // A non-null list with no entry whose trimmed ProductCode equals the trimmed
                // permission string is ignored; a null list falls through and triggers the
                // refresh.
                if (e.FindIndex(k => k.ProductCode.Trim() == Singleton<PermissionManager>.Instance.ProductPermissionString.Trim()) < 0)
                {
                    return;
                }
            }
            //2、刷新分时和资金流面板
            Dispatcher.InvokeAsync(() =>
            {
                // Queued at Background priority, so it runs on the UI thread after pending input
                // and rendering work.
                SetTemplate();
            }, DispatcherPriority.Background);
        }

        /// <summary>
        /// Runs each time the grid applies its template; a new helper is created each time and is
        /// not kept here.
        /// </summary>
        private void QuoteGrid_AppliedTemplate()
        {
            //重写右键菜单
            new MouseRightMenuHelperEx<MQuote>(quoteGrid);
        }

        /// <summary>
        /// 刷新后的列表成为当前列表；原选中的证券仍在列表中时保持选中
        /// </summary>
        private void RefreshListContent()
        {
            mQuotes = quoteGrid.ItemSource;
            // Rows are matched by SecCode, not by reference, because the refresh built new MQuote
            // objects. If mQuote has code X and the refreshed list still contains X, that new row
            // is selected; with no current quote or no match, the grid's selection is left alone.
            var current = mQuote == null ? null : quoteGrid.ItemSource?.FirstOrDefault(q => q.SecCode == mQuote.SecCode);
            if (current != null)
            {
                quoteGrid.SelectedItem = current;
            }
        }
    }
}
