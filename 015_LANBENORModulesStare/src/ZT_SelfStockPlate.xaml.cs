/*
 * Shows which self-selected groups, and whether the stock pool, contain the current stock, and
 * lists the members of the entry picked. LoadData stores the stock's code and name, collects its
 * groups through GetInfos and CreateGroupInfos, checks pool membership with GetStockIsExist, and
 * fills MouceTrust through AssignmentGroup. Picking a group or pool row fills TransactionPlata
 * with that entry's stock codes. The secCode and groups fields are shared state that the
 * self-stock update handler re-reads to rebuild the list. Quote-level changes restyle
 * TransactionPlata through SetTemplate, while selections and double-clicks are forwarded through
 * StockChanged and CrosslinkManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using ComponetModel = LANBENOR.Model.ComponetModel;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// ZT_SelfStockPlate.xaml 的交互逻辑
    /// </summary>
    public partial class ZT_SelfStockPlate : UserControl, ITabItemStockNotification
    {
        /// <summary>
        /// Holds the groups that contain secCode, ordered by iGroupSort descending;
        /// Transaction_QuoteGridSelected looks rows up here by group id.
        /// </summary>
        private List<GroupInfo> groups = new List<GroupInfo>();//用于存储自选板块组合数据
        /// <summary>
        /// Set on each selection in MouceTrust_QuoteGridSelected together with the list it came
        /// from.
        /// </summary>
        public ComponetModel.MQuote mQuote { get; set; }
        public List<ComponetModel.MQuote> mQuotes { get; set; }
        public event GenericRoutedEventHandler<ComponetModel.MQuote> StockChanged;

        /// <summary>
        /// Code of the stock passed to LoadData; every update handler compares incoming members
        /// against it, so LoadData must run before they can match anything.
        /// </summary>
        private string secCode;
        private string sectorName;


        public ZT_SelfStockPlate()
        {
            this.InitializeComponent();
            // isConstructor is true, so only the style is set and columns are not loaded before
            // the control is shown.
            SetTemplate(TransactionPlata, true);
            this.TransactionPlata.AppliedTemplate += TransactionPlata_AppliedTemplate;
            DataCenterContext.QuoteLevelChanged += PlateGrid_AppliedTemplate;
            // The handler is held only while the control is in the visual tree; on reload the
            // style is refreshed in case the level changed meanwhile.
            this.Loaded += (s, e) =>
            {
                DataCenterContext.QuoteLevelChanged -= PlateGrid_AppliedTemplate;
                DataCenterContext.QuoteLevelChanged += PlateGrid_AppliedTemplate;
                PlateGrid_AppliedTemplate();
            };
            this.Unloaded += (s, e) => DataCenterContext.QuoteLevelChanged -= PlateGrid_AppliedTemplate;
            var item = DataCenterContext.Get<LANBENOR.DataCenter.Service.IBaseData>();
            // Removing before adding keeps at most one subscription of this handler on the shared
            // service.
            item.SelfStockUpdated -= new System.Action<CommandEnum, GroupInfo>(PlateGrid_AppliedTemplate);
            item.SelfStockUpdated += new System.Action<CommandEnum, GroupInfo>(PlateGrid_AppliedTemplate);
        }
        /// <summary>
        /// Rebuilds the group list when a self-stock change touches the current stock. Sort,
        /// membership and rename changes on a group containing secCode re-read groups and pool
        /// membership. A change carrying no group id only redraws when the pool holds the stock. A
        /// delete skips the rebuild and goes straight to the selection check, and any other command
        /// returns at once.
        /// </summary>
        private void PlateGrid_AppliedTemplate(CommandEnum arg, GroupInfo arg2)
        {
            if (arg == CommandEnum.SELFSTOCK_GROUP_SORT || arg == CommandEnum.SELFSTOCK_PRIV_CHANGED)
            {
                //组排序、成员移动
                if (arg2 != null && !arg2.sGroupId.IsNull())   //分组
                {
                    if (arg2.vProSecInfo?.Find((e) => { return Object.Equals(secCode, e.sDtSecCode); }) != null)
                    {
                        groups = GetInfos(secCode);
                        var result = GetStockIsExist(secCode);
                        AssignmentGroup(result.Item1);
                    }
                }
                else if (arg2 != null && GetStockIsExist(secCode).Item1)
                {
                    //股票池包含该股票时刷新
                    if (arg2.vProSecInfo?.Find((e) => { return Object.Equals(secCode, e.sDtSecCode); }) != null)
                    {
                        // Reuses the cached groups and only re-adds the pool row, since the group
                        // set is unchanged.
                        AssignmentGroup(true);
                    }
                }
            }
            else if (arg == CommandEnum.SELFSTOCK_GROUP_RENAMED)
            {
                if (arg2 != null && !arg2.sGroupId.IsNull() && (arg2.vProSecInfo?.Find((e) => { return Object.Equals(secCode, e.sDtSecCode); }) != null))
                {
                    //重命名
                    groups = GetInfos(secCode);
                    var result = GetStockIsExist(secCode);
                    AssignmentGroup(result.Item1);
                }
            }
            else if (arg != CommandEnum.SELFSTOCK_GROUP_DELETE)
            {
                // Only the four handled commands reach the selection check below.
                return;
            }
            // The first selected row carrying the pool's code means the member list currently
            // shows the pool, so it is reloaded.
            if (MouceTrust.SelectedItems?.Count > 0 && String.Equals((MouceTrust.SelectedItems?[0] as ComponetModel.MQuote)?.SecCode, "EA1VzvDKnDqn06jnXUapYw=="))
            {  //股票删除时需要判断右边是否是自选下的股票
                MouceTrust.RaiseSelected();//调用该方法来更新右边的股票列表
            }
        }
        /// <summary>
        /// 赋值股票板块
        /// </summary>
        /// <param name="secExist"></param>
        private void AssignmentGroup(bool secExist)
        {
            List<ComponetModel.MQuote> ms = new List<ComponetModel.MQuote>();
            if (secExist)
            {
                // The pool row gets a fixed code that Transaction_QuoteGridSelected,
                // MouceTrust_StockDoubleClicked and the update handler test for to tell it apart
                // from group ids.
                ms.Add(new ComponetModel.MQuote() { StockName = "股票池", SecCode = "EA1VzvDKnDqn06jnXUapYw==" });
            }
            foreach (var item in groups)
            {

                ms.Add(new ComponetModel.MQuote() { StockName = item.sGroupName, SecCode = item.sGroupId });


            }
            MouceTrust.ItemSource = ms;
            DetermineTipText(ms.IsNull());
        }

        /// <summary>
        /// 判断是否显示文本
        /// </summary>
        /// <param name="result"></param>
        private void DetermineTipText(bool result)
        {
            this.blockBox_.Visibility = result ? Visibility.Visible : Visibility.Collapsed;
            this.blockBox_.Text = sectorName + "kPPRdlAOJn75ZbjBwuLv1g==";
            this.hostPar.Visibility = result ? Visibility.Collapsed : Visibility.Visible;
        }

        private void PlateGrid_AppliedTemplate(QuoteLevelEventArgs e)
        {
            // BeginInvoke queues the restyle on the UI thread, because the level event may be
            // raised from another thread.
            this.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                PlateGrid_AppliedTemplate();
            }));
        }

        private void MouceTrust_QuoteGridSelected(object sender, QuoteEventArgs e)
        {

            this.mQuote = e.QuoteSnapshot;
            this.mQuotes = e.StockList;
            StockChanged?.Invoke(this, new GenericRoutedEventArgs<ComponetModel.MQuote>(e.QuoteSnapshot));
            // OwnPlate receives the same selection so both views stay on one stock.
            OwnPlate.UpdateOwnPlate(e);
        }

        private void MouceTrust_QuoteGridDoubleClicked(object sender, QuoteEventArgs e)
        {
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Stare, new MMsgContent(e.QuoteSnapshot, SenderType.Plate, e.StockList));
        }

        /// <summary>
        /// Fills TransactionPlata for the picked row: the pool row lists every non-deleted pool
        /// stock, and any other row is matched by group id to a cached group and lists its members.
        /// </summary>
        private void Transaction_QuoteGridSelected(object sender, QuoteEventArgs e)
        {
            List<ComponetModel.MQuote> list = new List<ComponetModel.MQuote>();
            if ("EA1VzvDKnDqn06jnXUapYw==".Equals(e.QuoteSnapshot.SecCode))
            {
                var result = GetStockIsExist(secCode);
                list = CreateMQuotes(result.Item2);
            }
            else
            {
                var item = groups.FirstOrDefault((m) => { return string.Equals(m.sGroupId, e.QuoteSnapshot.SecCode); });
                list = CreateMQuotes(item.vProSecInfo);
            }
            TransactionPlata.ItemSource = list;
            TransactionPlata.UpdateNoQuoteSnapData();
        }

        private void MouceTrust_StockDoubleClicked(object sender, QuoteEventArgs e)
        {

            MMsgContent content = new MMsgContent(e.QuoteSnapshot, SenderType.Null);

            // Double-clicking the pool row sends an empty GroupGuid; a group row sends its group
            // id.
            if ("EA1VzvDKnDqn06jnXUapYw==".Equals(e.QuoteSnapshot.SecCode))
            {
                content.GroupGuid = String.Empty;//分组guid为空表示股票池
            }
            else
            {
                content.GroupGuid = e.QuoteSnapshot.SecCode;
            }
            //联动到自选股
            Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.SelfSelectedStock, content);
        }

        /// <summary>
        /// Entry point for showing a stock; it sets secCode and sectorName first because GetInfos,
        /// AssignmentGroup and DetermineTipText read them.
        /// </summary>
        public void LoadData(SecQuote quote)
        {
            this.sectorNameText.Text = quote.sSecName + "UR9GmVme33TtIgCTKC0QiYzqdEl14nuTf5PKXqZvChLmDf8P0UDnrfm8PXOXlHVH268wdRdW2eE6AbKPs4LmbQ==";
            sectorName = quote.sSecName;
            secCode = quote.sDtSecCode;
            groups = GetInfos(secCode);
            var result = GetStockIsExist(secCode);    //判断股票池是否添加该股票
            AssignmentGroup(result.Item1);
        }


        public void ClearUp()
        {
            MouceTrust.ItemSource = new List<ComponetModel.MQuote>();
            TransactionPlata.ItemSource = new List<ComponetModel.MQuote>();
            this.sectorNameText.Text = String.Empty;
            // false keeps hostPar visible and hides the text block after clearing.
            DetermineTipText(false);
        }
        /// <summary>
        /// Picks one of two styles depending on whether the quote level is SNAP_SHOT. Columns are
        /// applied only outside the constructor and while the control is visible, so a hidden
        /// control just keeps the new style.
        /// </summary>
        public void SetTemplate(AIQuoteGrid grid, bool isConstructor = false)
        {
            if (DataCenterContext.QuoteLevel == QuoteLevel.SNAP_SHOT)
            {
                grid.Style = this.FindResource("Dh7GG8pb3UzpmKZSIeeRWg==") as Style;
            }
            else
            {
                grid.Style = this.FindResource("wtpb1mUJIiZctZuKrmxDUQ==") as Style;
            }
            //构造函数阶段不进行加载列操作
            if (!isConstructor && this.IsVisible)
            {
                grid.ApplyTemplateSetVisible();
            }
        }
        /// <summary>
        /// 将分组内未删除的股票补充到分组股票列表
        /// </summary>
        /// <param name="groups"></param>
        private List<GroupInfo> CreateGroupInfos(List<GroupInfo> groups)
        {
            foreach (var item in groups)
            {
                foreach (var key in item.vGroupSecInfo)
                {
                    if (!key.isDel)
                    {
                        ProSecInfo info = new ProSecInfo();
                        info.sDtSecCode = key.sDtSecCode;
                        // The code check prevents duplicates when a group is rebuilt more than
                        // once.
                        if (info != null && item.vProSecInfo.FirstOrDefault((e) => { return Object.Equals(e.sDtSecCode, key.sDtSecCode); }) == null)
                        {
                            item.vProSecInfo.Add(info);
                        }
                    }
                }

            }
            return groups;
        }

        /// <summary>
        /// Rows carry only the code, used for both name and code; a null input yields an empty
        /// list.
        /// </summary>
        private List<ComponetModel.MQuote> CreateMQuotes(List<ProSecInfo> prodSelInfos)
        {
            var mQuotes = new List<ComponetModel.MQuote>();
            prodSelInfos?.ForEach((e) =>
            {
                mQuotes.Add(new ComponetModel.MQuote()
                {
                    SecCode = e.sDtSecCode,
                    StockName = e.sDtSecCode
                });
            });
            return mQuotes;
        }
        /// <summary>
        /// 获取自选股信息
        /// </summary>
        /// <returns></returns>
        private List<GroupInfo> GetInfos(string secCode)
        {
            List<GroupInfo> groupInfos = DataCenterContext.Get<LANBENOR.DataCenter.Service.IBaseData>().SelfSelectedStock?.vGroupInfo?.Where(e => !e.isDel)?
                .OrderByDescending(e => e.iGroupSort)?.ToList();
            var result = groupInfos?.FindAll(m => m.vGroupSecInfo.Find(e => String.Equals(secCode, e.sDtSecCode)) != null) ?? new List<GroupInfo>();
            return CreateGroupInfos(result);
        }
        /// <summary>
        /// 获取该股票是否已经加入到自选股票池内
        /// </summary>
        /// <param name="secCode"></param>
        /// <returns></returns>
        private Tuple<bool, List<ProSecInfo>> GetStockIsExist(string secCode)
        {
            List<ProSecInfo> quotes = DataCenterContext.Get<LANBENOR.DataCenter.Service.IBaseData>().SelfSelectedStock?.vProSecInfo?.Where(e => !e.isDel)?.ToList();
            int count = quotes?.Count(e => String.Equals(e.sDtSecCode, secCode)) ?? 0;
            return Tuple.Create(count > 0, quotes);
        }

        private void TransactionPlata_AppliedTemplate()
        {
            // Attaches the right-click menu each time the grid's template is applied.
            new MouseRightMenuHelperEx<ComponetModel.MQuote>(TransactionPlata, false);
        }

        private void PlateGrid_AppliedTemplate()
        {
            SetTemplate(TransactionPlata);
        }

        /// <summary>
        /// Requests a page of plate quotes for the quote's market. The sort type is 2 when
        /// MouceTrust is sorted ascending, and 1 otherwise, including when no column is sorted.
        /// startIndex and endIndex go into iStartxh and iWantnum.
        /// </summary>
        private void TransactionDetailsBuy_LoadData(SecQuote MQuote, int startIndex, int endIndex, bool isNextPage)
        {

            PlateQuoteReq request = new PlateQuoteReq();
            request.ePlateQuoteReqType = 3;
            var nPage = MouceTrust.SortedColumn?.SortDirection == System.ComponentModel.ListSortDirection.Ascending ? 2 : 1;
            request.ePlateQuoteSortType = nPage;
            request.eMarketType = (int)MQuote.MarketNo;
            request.iStartxh = startIndex;
            request.iWantnum = endIndex;

            DataCenterContext.Get<LANBENOR.DataCenter.Service.IQuoteService>()
                .GetPlateQuoteAsync(request,
                (result) =>
                {
                    List<ComponetModel.MQuote> mQuotes = new List<ComponetModel.MQuote>();
                    result.Data?.vPlateQuoteDesc?.ForEach((e) =>
                    {
                        var quote = new ComponetModel.MQuote();
                        quote.SecCode = e.sDtSecCode;
                        quote.StockName = e.sSecName;
                        mQuotes.Add(quote);
                    });
                    // The callback may arrive off the UI thread, so grid updates are queued on the
                    // Dispatcher; a next page appends, and otherwise the list is replaced.
                    this.Dispatcher.BeginInvoke(new System.Action(() =>
                    {
                        if (isNextPage)
                            MouceTrust.LoadNextPage(mQuotes);
                        else
                            MouceTrust.ItemSource = mQuotes;
                        // An empty result also clears TransactionPlata so it does not keep members
                        // of a row no longer listed.
                        if (mQuotes.Count == 0)
                        {
                            TransactionPlata.ItemSource = new List<ComponetModel.MQuote>();
                        }
                    }));
                }
            );
        }
    }
}
