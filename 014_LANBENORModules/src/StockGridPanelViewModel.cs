/*
 * Backs a watchlist panel by reading the self-selected stock snapshot from IBaseData, dropping
 * entries flagged isDel and publishing the rest through AllSelfSelectStockPool. Init also fills
 * each live group's stock list from its group entries and passes the groups to the InitGroup
 * callback. Update rebuilds one group's list, and Refresh reloads only the pool and version. The
 * add, remove and move methods wrap the codes in a GroupInfo and hand it to IPortfolioService
 * without touching local lists, which change only when Init, Update or Refresh reread the
 * snapshot.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;

namespace LANBENOR.Modules
{
    public sealed class StockGridPanelViewModel : ViewModelBase
    {
        /// <summary>
        /// Starts empty so a binding reads a non-null list before Init runs.
        /// </summary>
        private List<ProSecInfo> _mAllSelfSelectStockPool = new List<ProSecInfo>();

        public StockGridPanelViewModel()
        {
        }

        public StockGridPanelViewModel(Dispatcher dispatcher)
        {
            this.Dispatcher = dispatcher;
        }

        /// <summary>
        /// Copied from the snapshot by Init and Refresh but not by Update; stays 0 while no
        /// snapshot exists.
        /// </summary>
        private int _miVersion;
        public int iVersion
        {
            get
            {
                return _miVersion;
            }
            private set
            {
                _miVersion = value;
            }
        }

        private Dispatcher _mDispatcher;
        private Dispatcher Dispatcher
        {
            get
            {
                return _mDispatcher;
            }
            set
            {
                _mDispatcher = value;
            }
        }

        public List<ProSecInfo> AllSelfSelectStockPool
        {
            get
            {
                return _mAllSelfSelectStockPool;
            }
            set
            {
                // Callers always assign a fresh copy, so the event carries a new list reference
                // rather than a mutated one.
                _mAllSelfSelectStockPool = value;
                OnPropertyChanged("AllSelfSelectStockPool");
            }
        }

        /// <summary>
        /// Receives null when the snapshot or its group list is null; callers must handle that.
        /// </summary>
        public System.Action<List<GroupInfo>> InitGroup;
        public void Init()
        {
            var groupInfo = DataCenterContext.Get<IBaseData>().SelfSelectedStock;
            if (null != groupInfo)
            {
                iVersion = groupInfo.iVersion;
            }
            // With no snapshot the pool keeps its previous value instead of being emptied.
            var selfSelectStock = groupInfo?.vProSecInfo?.Where(c => !c.isDel).ToList();
            if (null != selfSelectStock)
            {
                this.AllSelfSelectStockPool = new List<ProSecInfo>(selfSelectStock);
            }
            // Highest iOrder first: groups ordered 1, 3, 2 arrive as 3, 2, 1.
            var groups = groupInfo?.vGroupInfo?.Where(c => !c.isDel).OrderByDescending(c => c.iOrder)
                .ToList();
            if (groups != null)
            {
                foreach (var item in groups)
                {
                    if (item.vGroupSecInfo != null && item.vGroupSecInfo.Count() > 0)
                    {
                        foreach (var stockCell in item.vGroupSecInfo)
                        {
                            if (!stockCell.isDel)
                            {
                                var proStockCell = new ProSecInfo()
                                {
                                    sDtSecCode = stockCell.sDtSecCode,
                                };

                                // Skips codes the group already lists, so calling Init twice adds
                                // no duplicates; the additions go into the snapshot's own group
                                // objects, which later readers also see.
                                if (null != item.vProSecInfo.FirstOrDefault(x => x.sDtSecCode == proStockCell.sDtSecCode))
                                    continue;
                                item.vProSecInfo.Add(proStockCell);
                            }
                        }
                    }
                }
            }
            InitGroup?.Invoke(groups);
        }

        public List<ProSecInfo> Update(string guid)
        {
            GroupInfo groupInfo = null;
            ProSecInfoList selfSelectedStock = DataCenterContext.Get<IBaseData>().SelfSelectedStock;
            var allSelfSelectStockPool = selfSelectedStock?.vProSecInfo?.Where(c => !c.isDel).ToList();
            if (null != allSelfSelectStockPool)
            {
                this.AllSelfSelectStockPool = new List<ProSecInfo>(allSelfSelectStockPool);
            }

            var groups = selfSelectedStock?.vGroupInfo?.Where(c => !c.isDel).ToList();
            // A null or empty guid returns null without changing any group.
            if (!string.IsNullOrEmpty(guid))
            {
                groupInfo = groups?.FirstOrDefault(x => x.sGroupNo == guid);
                // Clearing first makes the list mirror the group's current entries; unlike Init
                // there is no duplicate check, so a code entered twice appears twice.
                groupInfo?.vProSecInfo?.Clear();
                var vGroupSecInfo = groupInfo?.vGroupSecInfo;
                if (null != vGroupSecInfo)
                {
                    foreach (var stockCell in vGroupSecInfo)
                    {
                        if (!stockCell.isDel)
                        {
                            var proStockCell = new ProSecInfo()
                            {
                                sDtSecCode = stockCell.sDtSecCode,
                            };

                            if (null != proStockCell)
                                groupInfo.vProSecInfo.Add(proStockCell);
                        }
                    }
                }
            }
            // Null when no live group has this sGroupNo or the guid is empty.
            return groupInfo?.vProSecInfo;
        }

        /// <summary>
        /// Quick menu: adds the stocks to the main list (empty guid) or to the group. Nothing is
        /// sent, and false returned, when that would pass the watchlist's limit.
        /// </summary>
        public bool AddStocks(string guid, List<string> codes)
        {
            // The check runs before anything is sent, so a refused batch leaves the service
            // untouched.
            if (!DataCenterContext.Get<IBaseData>().CheckAmount(guid, codes))
                return false;
            DataCenterContext.Get<IPortfolioService>().AddPortfolio(NewGroup(guid, codes));
            return true;
        }

        /// <summary>
        /// Quick menu: removes the stocks from the main list (empty guid) or from the group.
        /// </summary>
        public void RemoveStocks(string guid, List<string> codes)
        {
            DataCenterContext.Get<IPortfolioService>().DelPortfolio(NewGroup(guid, codes));
        }

        /// <summary>
        /// Quick menu: moves the stocks to the top (isTop) or the bottom of their list.
        /// </summary>
        public void MoveStocks(string guid, List<string> codes, bool isTop)
        {
            var group = NewGroup(guid, codes);
            // The same request shape serves both directions; only this flag tells the service
            // which end to use.
            group.IsTop = isTop;
            DataCenterContext.Get<IPortfolioService>().UpdPortfolioSort(group);
        }

        private static GroupInfo NewGroup(string guid, List<string> codes)
        {
            // Each code becomes a ProSecInfo holding only its code, in the given order; a null
            // codes list makes Select throw ArgumentNullException.
            return new GroupInfo(guid) { vProSecInfo = codes.Select(c => new ProSecInfo { sDtSecCode = c }).ToList() };
        }

        /// <summary>
        /// Leaves group lists as they are; call Update or Init when group contents must be
        /// refreshed too.
        /// </summary>
        public void Refresh()
        {
            var selfSelectedStock = DataCenterContext.Get<IBaseData>().SelfSelectedStock;
            if (null != selfSelectedStock)
            {
                iVersion = selfSelectedStock.iVersion;
            }
            var allSelfSelectStockPool = selfSelectedStock?.vProSecInfo?.Where(c => !c.isDel).ToList();
            if (null != allSelfSelectStockPool)
            {
                this.AllSelfSelectStockPool = new List<ProSecInfo>(allSelfSelectStockPool);
            }
        }
    }
}
