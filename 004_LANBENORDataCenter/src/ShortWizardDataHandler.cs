/*
 * Keeps one set of intraday shortcut-bar listeners, loads a first page of monitor items for them,
 * then hands the handler to ShortWizardCore for pushed updates. A subscribe call registers the
 * callback and queries the service with the checked monitor types. It then reverses and filters
 * the result, passes a Refresh event to the registered listeners, and only then subscribes with
 * the core. The handler remembers the first item of the last stock or block page, so later paging
 * calls can ask for items before that item's time. Settings are loaded from GlobalSettingsManager
 * by Name; filter changes are saved and trigger a fresh query whose result is sent as another
 * Refresh.
 */
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using LANBENOR.DataCenter.Service;
using Newtonsoft.Json;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 盘中快捷栏数据处理类
    /// </summary>
    public class ShortWizardDataHandler : IShortWizardDataHandler, IDisposable
    {
        /// <summary>
        /// 查询起始时间
        /// </summary>
        private const int q_iTime = 235959000;

        /// <summary>
        /// 每次查询的行数
        /// </summary>
        private const int q_iRows = 1000;

        /// <summary>
        /// 查询起始行
        /// </summary>
        private const int q_iBeginRow = 0;

        /// <summary>
        /// 指定主键时查询的最大行数
        /// </summary>
        private const int MaxQueryRows = 1000;

        /// <summary>
        /// 盘中快捷栏回调缓存
        /// </summary>
        WeakEventCache<ShortWizardEventArgs> Events;

        /// <summary>
        /// 盘中快捷栏最前面的时间数据
        /// </summary>
        MonitorItem firstItem;


        /// <summary>
        /// 板块最前的时间数据
        /// </summary>
        MonitorItem fBlockMonitorItem;

        /// <summary>
        /// 是否已释放
        /// </summary>
        bool disposed;

        /// <summary>
        /// 盘中订阅类型
        /// </summary>
        SubscribeType wizardSubscribeType = SubscribeType.STOCK;


        /// <summary>
        /// 板块类型
        /// </summary>
        BLOCK_TYPE BlockType = BLOCK_TYPE.INDUSTRY;

        #region -构造函数-

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="name"></param>
        /// <param name="expectLevel"></param>
        /// <param name="expectSettingItems"></param>
        /// <param name="preRequestCount"></param>
        public ShortWizardDataHandler(string name, QuoteLevel expectLevel,
            List<int> expectSettingItems = null,
            int preRequestCount = 300)
        {
            // Name, ExpectLevel and ExpectItems must be assigned before InitSettingItems runs,
            // since it picks its branch from ExpectItems and loads the saved configuration by
            // Name.
            this.Name = name;
            ExpectLevel = expectLevel;

            ExpectItems = expectSettingItems;
            // Row count used by the paging calls; a non-null ExpectItems overrides it with
            // MaxQueryRows.
            this.PerRequestCount = preRequestCount;

            Events = new WeakEventCache<ShortWizardEventArgs>();
            // Leaves IntradaySetttingConfig non-null, which StoreSettingConfig and CheckCondition
            // read without a null check.
            InitSettingItems();
        }

        #endregion

        #region -属性-

        /// <summary>
        /// 该盘中句柄的唯一索引
        /// </summary>
        public string Key => string.Format("{0}_{1}", Name, ExpectLevel);

        /// <summary>
        /// 名称（窗口或控件唯一的名称）
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 设置项
        /// </summary>
        public List<ShortWizardItemType> SettingItems { get; private set; }

        /// <summary>
        /// 设置项组
        /// </summary>
        public List<ShortWizardGroupSetting> GroupSettingItems { get; private set; }

        /// <summary>
        /// 所需要的行情级别
        /// </summary>
        public QuoteLevel ExpectLevel { get; private set; }

        /// <summary>
        /// 期望使用的主键
        /// </summary>
        public List<int> ExpectItems { get; private set; }

        /// <summary>
        /// 每次请求的数量
        /// </summary>
        public int PerRequestCount { get; set; }

        /// <summary>
        /// 配置项
        /// </summary>
        public IntradaySetttingConfig IntradaySetttingConfig { get; set; }

        /// <summary>
        /// 要限制的股票代码列表（一般使用在板块里）
        /// </summary>
        public List<string> StockCodes { get; private set; }

        /// <summary>
        /// 是否首次加载
        /// </summary>
        public bool IsFristLoad { get; private set; }

        #endregion


        /// <summary>
        /// Returns the eMonitorType of each checked setting item, sent as vMonitorType in every
        /// query; null when SettingItems is null, and an empty list when none is checked.
        /// </summary>
        internal List<int> GetExpectedCheckedItems()
        {
            if (SettingItems != null)
            {
                return SettingItems.Where(t => t.IsChecked).Select(t => t.eMonitorType).ToList();
            }

            return null;
        }

        /// <summary>
        /// ExpectLevel acts only as a switch: any value other than Unknown yields
        /// DataCenterContext.QuoteLevel, and Unknown yields Unknown.
        /// </summary>
        internal QuoteLevel GetExpectedQuoteLevel()
        {
            if (ExpectLevel != QuoteLevel.Unknown)
            {
                return DataCenterContext.QuoteLevel;
            }
            else
            {
                return QuoteLevel.Unknown;
            }
        }

        /// <summary>
        /// 盘中订阅类型
        /// </summary>
        public SubscribeType WizardSubscribeType
        {
            get { return wizardSubscribeType; }
        }

        #region 方法
        /// <summary>
        /// 盘中快捷栏订阅
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="target"></param>
        /// <param name="stockCodes"></param>
        public void SubscribeShortWizard(Action<ShortWizardEventArgs> callback, object target, List<string> stockCodes = null)
        {
            // Stock mode is recorded before querying, so later reload and filter calls pick the
            // stock overloads and every event carries STOCK.
            wizardSubscribeType = SubscribeType.STOCK;

            Events.Register(callback, target);
            // A null list lifts the code restriction in CheckCondition; otherwise only items whose
            // sDtSecCode is listed pass.
            StockCodes = stockCodes;
            // ItemTimeQueryCallback sends the first page as Refresh and only then registers the
            // handler with ShortWizardCore for pushes.
            QueryMonitorData(ItemTimeQueryCallback, q_iTime, q_iRows);
        }

        /// <summary>
        /// 板块盘中快捷栏订阅
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="target"></param>
        /// <param name="blockType"></param>
        public void SubscribeBlock(Action<ShortWizardEventArgs> callback, object target, BLOCK_TYPE blockType)
        {
            wizardSubscribeType = SubscribeType.BLOCK;
            BlockType = blockType;

            Events.Register(callback, target);
            // Block mode clears any code restriction left from an earlier stock subscription.
            StockCodes = null;
            // The block overload records its first item in fBlockMonitorItem, not firstItem, and
            // BlockItemsQueryCallback subscribes through ShortWizardCore.SubscribeBlock.
            QueryMonitorData(BlockItemsQueryCallback, blockType, q_iTime, q_iRows);
        }

        /// <summary>
        /// 反订阅盘中快捷栏信息
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="target"></param>
        public void UnsubscribeShortWizard(Action<ShortWizardEventArgs> callback, object target)
        {
            Events.UnRegister(callback, target);
            // The core subscription stays while any listener remains; only removing the last one
            // unsubscribes the handler from ShortWizardCore.
            if (Events.Count == 0)
            {
                ShortWizardCore.Instance.UnsubscribeShortWizard(this, SndCallback);
            }
        }

        /// <summary>
        /// 取消订阅
        /// </summary>
        [Obsolete]
        public void UnsubscribeShortWizard()
        {
            // Unsubscribes from the core whatever listeners are still registered in Events.
            ShortWizardCore.Instance.UnsubscribeShortWizard(this, SndCallback);
        }

        /// <summary>
        /// 获取前面的盘中数据
        /// </summary>
        /// <returns></returns>
        public List<MonitorItem> GetPreItems()
        {
            // Blocking call that pages from the time of firstItem, or from q_iTime when no page
            // has been loaded; GetPreItemsCore moves firstItem to the returned page's first item,
            // so each call starts from where the previous one ended.
            return GetPreItemsCore(firstItem == null ? q_iTime : firstItem.iTime, PerRequestCount);
        }
        #endregion

        #region 设置相关-公共

        /// <summary>
        /// 保存设置
        /// </summary>
        public void StoreSettingConfig()
        {
            // Nothing is stored until setting items exist; the checked monitor types and checked
            // group ids overwrite the config's lists before it is saved under Name.
            if (SettingItems != null)
            {
                IntradaySetttingConfig.SelfConfigList = GetExpectedCheckedItems();
                // Null when GroupSettingItems is null, which is the case when ExpectItems was
                // given.
                IntradaySetttingConfig.GroupTagConfigList = GroupSettingItems?.Where(t => t.IsChecked)?.Select(t => t.IdEnum)?.ToList();
                GlobalSettingsManager.Instance.UpdateShortWizardSetting(Name, IntradaySetttingConfig);
            }
        }

        /// <summary>
        /// 通过盘中条件变化后-刷新
        /// </summary>
        public void InternalReload()
        {
            // Clearing both anchors makes the next paging calls start again from q_iTime.
            firstItem = null;
            fBlockMonitorItem = null;

            // Reloads setting items and the saved config, so the query below uses the current
            // checked types.
            InitSettingItems();

            // Listeners get Reconnected with no items before the re-query is started.
            InvokeReconnected();

            // Unlike the subscribe path, the reload callbacks only send Refresh and do not
            // register with ShortWizardCore again.
            if (wizardSubscribeType == SubscribeType.BLOCK)
            {
                QueryMonitorData(BlockMonitorDataQueryCallback, BlockType, q_iTime, q_iRows);
            }
            else
            {
                QueryMonitorData(FilterReloadCallback, q_iTime, q_iRows);
            }

        }

        /// <summary>
        /// 清理缓存
        /// </summary>
        public void InternalClearCache()
        {
            // Sends QuoteInit with no items and the current subscription type to the registered
            // listeners.
            SndCallback(new ShortWizardEventArgs(ShortWizardRefreshType.QuoteInit, null, wizardSubscribeType));
        }

        /// <summary>
        /// 通过盘中条件变化后-重新连接推送
        /// </summary>
        public void InvokeReconnected()
        {
            SndCallback(new ShortWizardEventArgs(ShortWizardRefreshType.Reconnected, null, wizardSubscribeType));
        }

        /// <summary>
        /// 配置变更过滤st股票
        /// </summary>
        /// <param name="filterSt"></param>
        public void FilterSTStock(bool filterSt)
        {
            // The flag is written before StoreSettingConfig so the saved config holds it, and
            // CheckCondition reads it when filtering the re-queried page.
            IntradaySetttingConfig.FilterSTStock = filterSt;
            StoreSettingConfig();

            // Re-queries with the new filter, using the block overload for block subscriptions.
            if (wizardSubscribeType == SubscribeType.BLOCK)
            {
                QueryMonitorData(FilterSTCallback, BlockType, q_iTime, q_iRows);
            }
            else
            {
                QueryMonitorData(FilterSTCallback, q_iTime, q_iRows);
            }
        }

        /// <summary>
        /// 配置变更过滤新股
        /// </summary>
        /// <param name="filterNew"></param>
        public void FilterNewStock(bool filterNew)
        {
            // Same sequence as FilterSTStock: set the flag, save, and re-query with the overload
            // that matches the subscription type.
            IntradaySetttingConfig.FilterNewStock = filterNew;
            StoreSettingConfig();
            if (wizardSubscribeType == SubscribeType.BLOCK)
            {
                QueryMonitorData(FilterNewCallback, BlockType, q_iTime, q_iRows);
            }
            else
            {
                QueryMonitorData(FilterNewCallback, q_iTime, q_iRows);
            }
        }


        /// <summary>
        /// 初始化盘中设置配置
        /// </summary>
        public void InitSettingItems()
        {

            // A given key list selects fixed setting items and leaves GroupSettingItems untouched;
            // otherwise the defaults follow ExpectLevel and group settings are loaded too.
            if (ExpectItems != null)
            {
                SettingItems = ShortWizardCore.Instance.GetDefaultSettingItems(ExpectItems);
            }
            else
            {
                SettingItems = ShortWizardCore.Instance.GetDefaultSettingItems(ExpectLevel);
                GroupSettingItems = ShortWizardCore.Instance.GetGroupSettingItems();
            }

            // May be null when nothing has been saved for this Name.
            IntradaySetttingConfig = GlobalSettingsManager.Instance.GetShortWizardSetting(Name);
            // Saved group ids rewrite every group's IsChecked, so a group missing from the saved
            // list ends up unchecked.
            if (IntradaySetttingConfig != null && IntradaySetttingConfig.GroupTagConfigList != null && GroupSettingItems != null)
            {
                foreach (var setting in GroupSettingItems)
                {
                    if (IntradaySetttingConfig.GroupTagConfigList.Contains(setting.IdEnum))
                    {
                        setting.IsChecked = true;
                    }
                    else
                    {
                        setting.IsChecked = false;
                    }
                }
            }
            // Saved monitor types do the same for setting items; for example, a saved list holding
            // only 3 leaves just the item whose eMonitorType is 3 checked.
            if (IntradaySetttingConfig != null && IntradaySetttingConfig.SelfConfigList != null && SettingItems != null)
            {
                foreach (var setting in SettingItems)
                {
                    if (IntradaySetttingConfig.SelfConfigList.Contains(setting.eMonitorType))
                    {
                        setting.IsChecked = true;
                    }
                    else
                    {
                        setting.IsChecked = false;
                    }
                }
            }
            else
            {
                // Any case that skips the loop above, including a loaded config without
                // SelfConfigList, replaces the config with a new default instance, after its group
                // list may already have been applied.
                IntradaySetttingConfig = new IntradaySetttingConfig();
            }
        }

        /// <summary>
        /// Single dispatch point: events built here, and pushes that ShortWizardCore sends through
        /// this delegate, all go to the listeners held in Events.
        /// </summary>
        private void SndCallback(ShortWizardEventArgs args)
        {
            Events.BeginInvoke(args);
        }

        /// <summary>
        /// 校验条件
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool CheckCondition(MonitorItem item)
        {
            // A null item never passes.
            if (item == null)
            {
                return false;
            }
            // First the code restriction applies; then at least one setting item must be checked,
            // or every item is rejected.
            if (StockCodes == null || (StockCodes != null && StockCodes.Contains(item.sDtSecCode)))
            {
                if (SettingItems != null && SettingItems.Any(t => t.IsChecked))
                {
                    // With no filter flag set, every item passes; otherwise the branches below
                    // cover each combination of the three flags and reject an item that any
                    // enabled filter matches. For example, with FilterSTStock and FilterKCB on and
                    // FilterNewStock off, the second branch runs, so an ST code or a KCB code
                    // returns false while a new stock passes.
                    if (!IntradaySetttingConfig.FilterSTStock && !IntradaySetttingConfig.FilterNewStock && !IntradaySetttingConfig.FilterKCB)
                    {
                        return true;
                    }

                    if (IntradaySetttingConfig.FilterSTStock && IntradaySetttingConfig.FilterNewStock && IntradaySetttingConfig.FilterKCB)
                    {
                        return !QuoteCore.IsSTStcok(item.sDtSecCode) && !QuoteCore.IsNewStcok(item.sDtSecCode) && !QuoteCore.IsKCType(item.sDtSecCode);
                    }
                    else if (IntradaySetttingConfig.FilterSTStock && IntradaySetttingConfig.FilterKCB)
                    {
                        return !QuoteCore.IsSTStcok(item.sDtSecCode) && !QuoteCore.IsKCType(item.sDtSecCode);
                    }
                    else if (IntradaySetttingConfig.FilterNewStock && IntradaySetttingConfig.FilterKCB)
                    {
                        return !QuoteCore.IsNewStcok(item.sDtSecCode) && !QuoteCore.IsKCType(item.sDtSecCode);
                    }
                    else if (IntradaySetttingConfig.FilterSTStock && IntradaySetttingConfig.FilterNewStock)
                    {
                        return !QuoteCore.IsSTStcok(item.sDtSecCode) && !QuoteCore.IsNewStcok(item.sDtSecCode);
                    }
                    else if (IntradaySetttingConfig.FilterSTStock)
                    {
                        return !QuoteCore.IsSTStcok(item.sDtSecCode);
                    }
                    else if (IntradaySetttingConfig.FilterNewStock)
                    {
                        return !QuoteCore.IsNewStcok(item.sDtSecCode);
                    }
                    else if (IntradaySetttingConfig.FilterKCB)
                    {
                        return !QuoteCore.IsKCType(item.sDtSecCode);
                    }
                }
            }
            // Reached when the code restriction excludes the item or no setting item is checked.
            return false;
        }

        /// <summary>
        /// Returns null for null or empty input; otherwise a new list, possibly empty, of the items
        /// that pass CheckCondition, in input order.
        /// </summary>
        private List<MonitorItem> UseFilter(List<MonitorItem> items)
        {
            if (items == null || items.Count == 0)
            {
                return null;
            }
            List<MonitorItem> itemlist = new List<MonitorItem>();
            foreach (var item in items)
            {
                if (CheckCondition(item))
                {
                    itemlist.Add(item);
                }
            }

            return itemlist;
        }

        /// <summary>
        /// Asynchronous stock query: builds the request, then in the service callback reverses the
        /// returned list in place, records its first element as firstItem and passes the filtered
        /// list on.
        /// </summary>
        private void QueryMonitorData(Action<List<MonitorItem>> callback, int iTime, int iRows)
        {
            // With fixed keys the page size is always MaxQueryRows, whatever the caller passed.
            if (ExpectItems != null)
            {
                iRows = MaxQueryRows;
            }

            MonitorQueryReq request = new MonitorQueryReq()
            {
                iBeginRow = q_iBeginRow,
                iRows = iRows,
                iTime = iTime,
                vMonitorType = GetExpectedCheckedItems()
            };

            // Stays empty on an error response, so UseFilter yields null and the callback receives
            // null.
            List<MonitorItem> items = new List<MonitorItem>();

            IShortWizardService service = DataCenterContext.Get<IShortWizardService>();

            service.GetMonitorQuery(request, GetExpectedQuoteLevel(), (rsp) =>
            {
                if (rsp.ErrorCode == 0 && rsp.Data != null)
                {
                    items = rsp.Data.vMonitorItem;
                    // Reverse works on the list held by the response, and the first element after
                    // it becomes the anchor for the next GetPreItems or AsyncGetPreItems call.
                    items.Reverse();
                    // An empty page sets firstItem to null, so the next paging call starts again
                    // from q_iTime.
                    firstItem = items.FirstOrDefault();
                }

                List<MonitorItem> fItem = UseFilter(items);
                callback(fItem);
            });
        }


        /// <summary>
        /// Block variant of the query above: it adds eBlockType and records its anchor in
        /// fBlockMonitorItem, leaving firstItem unchanged.
        /// </summary>
        private void QueryMonitorData(Action<List<MonitorItem>> callback, BLOCK_TYPE blockType, int iTime, int iRows)
        {
            if (ExpectItems != null)
            {
                iRows = MaxQueryRows;
            }

            MonitorQueryReq request = new MonitorQueryReq()
            {
                iBeginRow = q_iBeginRow,
                iRows = iRows,
                iTime = iTime,
                vMonitorType = GetExpectedCheckedItems(),
                eBlockType = (int)blockType
            };

            List<MonitorItem> items = new List<MonitorItem>();
            IShortWizardService service = DataCenterContext.Get<IShortWizardService>();
            service.GetMonitorQuery(request, GetExpectedQuoteLevel(), (rsp) =>
            {
                if (rsp.ErrorCode == 0 && rsp.Data != null)
                {
                    items = rsp.Data.vMonitorItem;
                    items.Reverse();
                    fBlockMonitorItem = items.FirstOrDefault();
                }
                List<MonitorItem> fItem = UseFilter(items);
                callback(fItem);
            });
        }

        /// <summary>
        /// 获取盘中快捷栏推送时间前面的数据
        /// </summary>
        /// <returns></returns>
        private List<MonitorItem> GetPreItemsCore(int iTime, int iRows)
        {
            // Synchronous counterpart used by GetPreItems; it blocks on GetMonitorQuery and
            // returns null on a null or failed response, leaving firstItem unchanged in that case.
            if (ExpectItems != null)
            {
                iRows = MaxQueryRows;
            }

            MonitorQueryReq request = new MonitorQueryReq()
            {
                iBeginRow = q_iBeginRow,
                iRows = iRows,
                iTime = iTime,
                vMonitorType = GetExpectedCheckedItems()
            };

            List<MonitorItem> items = null;
            IShortWizardService service = DataCenterContext.Get<IShortWizardService>();
            var rsp = service.GetMonitorQuery(request, GetExpectedQuoteLevel());
            if (rsp != null && rsp.ErrorCode == 0 && rsp.Data != null)
            {
                items = rsp.Data.vMonitorItem;
                items.Reverse();
                firstItem = items.FirstOrDefault();
                return UseFilter(items);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 异步获取盘中快捷栏最前面的数据
        /// </summary>
        /// <param name="callback"></param>
        public void AsyncGetPreItems(Action<List<MonitorItem>> callback)
        {
            // Page size is PerRequestCount rather than q_iRows, unless ExpectItems forces
            // MaxQueryRows.
            QueryMonitorData(callback, firstItem == null ? q_iTime : firstItem.iTime, PerRequestCount);
        }

        /// <summary>
        /// 异步获取板块数据最前面的数据
        /// </summary>
        /// <param name="callback"></param>
        /// <param name="blockType"></param>
        public void AsyncGetBlockPreItems(Action<List<MonitorItem>> callback, BLOCK_TYPE blockType = BLOCK_TYPE.BOARD)
        {
            // Anchored on fBlockMonitorItem; blockType defaults to BOARD, not to the BlockType
            // stored by SubscribeBlock.
            QueryMonitorData(callback, blockType, fBlockMonitorItem == null ? q_iTime : fBlockMonitorItem.iTime, PerRequestCount);
        }

        #region IDisposable
        ~ShortWizardDataHandler()
        {
            // The finalizer passes false, which returns without changing any state.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            // Only the disposing path sets disposed; nothing else is released here.
            if (disposing)
            {
                disposed = true;
            }
        }
        #endregion



        /// <summary>
        /// 生成请求数据的回调
        /// </summary>
        /// <param name="items"></param>
        private void ItemTimeQueryCallback(List<MonitorItem> items)
        {
            SndCallback(new ShortWizardEventArgs(ShortWizardRefreshType.Refresh, items, wizardSubscribeType));
            // Registration with the core follows the Refresh and happens each time a
            // SubscribeShortWizard query completes.
            ShortWizardCore.Instance.SubscribeShortWizard(this, SndCallback);
        }

        /// <summary>
        /// 生成请求数据的回调
        /// </summary>
        /// <param name="items"></param>
        private void BlockItemsQueryCallback(List<MonitorItem> items)
        {
            SndCallback(new ShortWizardEventArgs(ShortWizardRefreshType.Refresh, items, wizardSubscribeType));
            // Block counterpart: registers through SubscribeBlock after the first page is sent.
            ShortWizardCore.Instance.SubscribeBlock(this, SndCallback);
        }



        /// <summary>
        /// 生成请求数据的回调
        /// </summary>
        /// <param name="items"></param>
        private void BlockMonitorDataQueryCallback(List<MonitorItem> items)
        {
            // Used by InternalReload in block mode; it sends Refresh only.
            SndCallback(new ShortWizardEventArgs(ShortWizardRefreshType.Refresh, items, wizardSubscribeType));
        }

        private void FilterReloadCallback(List<MonitorItem> items)
        {
            // Stock-mode reload result, sent as Refresh without registering with ShortWizardCore
            // again.
            SndCallback(new ShortWizardEventArgs(ShortWizardRefreshType.Refresh, items, wizardSubscribeType));
        }

        /// <summary>
        /// 配置变化后ST股票请求的回调
        /// </summary>
        /// <param name="items"></param>
        private void FilterSTCallback(List<MonitorItem> items)
        {
            SndCallback(new ShortWizardEventArgs(ShortWizardRefreshType.Refresh, items, wizardSubscribeType));
        }

        /// <summary>
        /// 配置变化后新股请求的回调
        /// </summary>
        /// <param name="items"></param>
        private void FilterNewCallback(List<MonitorItem> items)
        {
            // Like FilterSTCallback, sends the re-filtered page as Refresh: null means the query
            // failed or returned no rows, while an empty list means no item passed the filters.
            SndCallback(new ShortWizardEventArgs(ShortWizardRefreshType.Refresh, items, wizardSubscribeType));
        }
        #endregion

    }
}
