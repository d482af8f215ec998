using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Watchlist, trade notes and external watchlists over the service connection. A group edit
    /// changes the watchlist IBaseData holds, saves the whole list and, once saved, raises
    /// SelfStockUpdated with the group. A group with an empty id stands for the main list
    /// (vProSecInfo); any other id names one of vGroupInfo. Removing sets isDel, the flag the
    /// readers of the list filter on.
    /// </summary>
    internal sealed class PortfolioService : IPortfolioService
    {
        public Response<SavePortfolioRsp> SavePortfolio(SavePortfolioReq req)
        {
            return new ServiceRequest<SavePortfolioReq, SavePortfolioRsp>(ProtocolServantNameConst.PORTFOLIO, ProtocolFuncNameConst.SAVE_PORTFOLIO).Send(req);
        }

        public Response<QueryPortfolioRsp> QueryPortfolio()
        {
            return new ServiceRequest<QueryPortfolioReq, QueryPortfolioRsp>(ProtocolServantNameConst.PORTFOLIO, ProtocolFuncNameConst.QUERY_PORTFOLIO).Send(NewQueryReq());
        }

        /// <summary>
        /// The server has no query by group: the whole list is queried and only the group named
        /// by guid is kept.
        /// </summary>
        public Response<QueryPortfolioRsp> QueryPortfolioByGuid(string guid)
        {
            var rsp = QueryPortfolio();
            rsp.Data?.stProSecInfoList?.vGroupInfo?.RemoveAll(g => g.sGroupId != guid);
            return rsp;
        }

        public void AsyncQueryPortfolio(Action<Response<QueryPortfolioRsp>> callBack = null)
        {
            new ServiceRequest<QueryPortfolioReq, QueryPortfolioRsp>(ProtocolServantNameConst.PORTFOLIO, ProtocolFuncNameConst.QUERY_PORTFOLIO).SendAsync(NewQueryReq(), callBack);
        }

        /// <summary>
        /// Adds the group's stocks to the main list or to the group; a group not in the list yet
        /// is added as a new group.
        /// </summary>
        public Response<SavePortfolioRsp> AddPortfolio(GroupInfo group)
        {
            return Save(CommandEnum.Add, group, list =>
            {
                var codes = Codes(group);
                if (string.IsNullOrEmpty(group.sGroupId))
                {
                    foreach (var stock in group.vProSecInfo ?? new List<ProSecInfo>())
                    {
                        var own = list.vProSecInfo.Find(s => s.sDtSecCode == stock.sDtSecCode);
                        if (own != null)
                            own.isDel = false;
                        else
                            list.vProSecInfo.Add(stock);
                    }
                    return;
                }
                var target = list.vGroupInfo.Find(g => g.sGroupId == group.sGroupId);
                if (target == null)
                {
                    target = group;
                    list.vGroupInfo.Add(target);
                }
                target.isDel = false;
                target.vGroupSecInfo = target.vGroupSecInfo ?? new List<GroupSecInfo>();
                foreach (var code in codes)
                {
                    var own = target.vGroupSecInfo.Find(s => s.sDtSecCode == code);
                    if (own != null)
                        own.isDel = false;
                    else
                        target.vGroupSecInfo.Add(new GroupSecInfo { sDtSecCode = code });
                }
            });
        }

        /// <summary>
        /// Removes the group's stocks from the main list or from the group; a group given without
        /// stocks is removed itself.
        /// </summary>
        public Response<SavePortfolioRsp> DelPortfolio(GroupInfo group)
        {
            return Save(CommandEnum.Delete, group, list =>
            {
                var codes = Codes(group);
                if (string.IsNullOrEmpty(group.sGroupId))
                {
                    list.vProSecInfo.Where(s => codes.Contains(s.sDtSecCode)).ToList().ForEach(s => s.isDel = true);
                    return;
                }
                var target = list.vGroupInfo.Find(g => g.sGroupId == group.sGroupId);
                if (target == null)
                    return;
                if (codes.Count == 0)
                    target.isDel = true;
                else
                    target.vGroupSecInfo?.Where(s => codes.Contains(s.sDtSecCode)).ToList().ForEach(s => s.isDel = true);
            });
        }

        /// <summary>
        /// Renames the group.
        /// </summary>
        public Response<SavePortfolioRsp> UpdPortfolio(GroupInfo group)
        {
            return Save(CommandEnum.Update, group, list =>
            {
                var target = list.vGroupInfo.Find(g => g.sGroupId == group.sGroupId);
                if (target != null)
                    target.sGroupName = group.sGroupName;
            });
        }

        /// <summary>
        /// Moves the group's stocks to the top of their list (IsTop true) or to the bottom (false).
        /// </summary>
        public Response<SavePortfolioRsp> UpdPortfolioSort(GroupInfo group)
        {
            return Save(CommandEnum.Sort, group, list =>
            {
                var codes = Codes(group);
                var top = group.IsTop == true;
                if (string.IsNullOrEmpty(group.sGroupId))
                {
                    Move(list.vProSecInfo, s => codes.Contains(s.sDtSecCode), top ? 0 : list.vProSecInfo.Count);
                    return;
                }
                var target = list.vGroupInfo.Find(g => g.sGroupId == group.sGroupId);
                if (target?.vGroupSecInfo != null)
                    Move(target.vGroupSecInfo, s => codes.Contains(s.sDtSecCode), top ? 0 : target.vGroupSecInfo.Count);
            });
        }

        /// <summary>
        /// Moves the group named sourceGuid to the place of the group named targetGuid.
        /// </summary>
        public Response<SavePortfolioRsp> UpdPortfolioGroupSort(string sourceGuid, string targetGuid)
        {
            var group = DataCenterContext.Get<IBaseData>().SelfSelectedStock?.vGroupInfo?.Find(g => g.sGroupId == sourceGuid);
            return Save(CommandEnum.SortGroup, group, list =>
            {
                var index = list.vGroupInfo.FindIndex(g => g.sGroupId == targetGuid);
                if (index >= 0)
                    Move(list.vGroupInfo, g => g.sGroupId == sourceGuid, index);
            });
        }

        /// <summary>
        /// Moves the group to newIndex among the groups.
        /// </summary>
        public Response<SavePortfolioRsp> UpdPortfolioSort(GroupInfo group, int newIndex)
        {
            return Save(CommandEnum.SortGroup, group, list => Move(list.vGroupInfo, g => g.sGroupId == group.sGroupId, newIndex));
        }

        /// <summary>
        /// Saves the watchlist as it stands, after the caller changed stocks in it.
        /// </summary>
        public Response<SavePortfolioRsp> UpdPortfolio()
        {
            return Save(CommandEnum.Update, null, list => { });
        }

        public void QueryTradeNoteInfo(Action<Response<QueryTradeNoteRsp>> callBack = null)
        {
            var req = new QueryTradeNoteReq();
            req.iAccountId = AccountId;
            new ServiceRequest<QueryTradeNoteReq, QueryTradeNoteRsp>(ProtocolServantNameConst.PORTFOLIO, ProtocolFuncNameConst.QUERY_TRADENOTE).SendAsync(req, callBack);
        }

        public void SaveTradeNoteInfo(SaveTradeNoteReq req, Action<Response<SaveTradeNoteRsp>> callBack = null)
        {
            new ServiceRequest<SaveTradeNoteReq, SaveTradeNoteRsp>(ProtocolServantNameConst.PORTFOLIO, ProtocolFuncNameConst.SAVE_TRADENOTE).SendAsync(req, callBack);
        }

        public void QueryFromHeadGroupInfo(Action<Response<queryFromHeadGroupRsp>> callBack = null)
        {
            var req = new queryFromHeadGroupReq();
            req.iAccountId = AccountId;
            new ServiceRequest<queryFromHeadGroupReq, queryFromHeadGroupRsp>(ProtocolServantNameConst.QCUBE, ProtocolFuncNameConst.QUERY_FROM_HEAD_GROUP_INFO).SendAsync(req, callBack);
        }

        public void SaveFromHeadInfo(saveFromHeadReq req, Action<Response<saveFromHeadRsp>> callBack = null)
        {
            new ServiceRequest<saveFromHeadReq, saveFromHeadRsp>(ProtocolServantNameConst.QCUBE, ProtocolFuncNameConst.SAVE_FROM_HEAD_INFO).SendAsync(req, callBack);
        }

        public void GetFromHeadInfo(getFromHeadReq req, Action<Response<getFromHeadRsp>> callBack = null)
        {
            new ServiceRequest<getFromHeadReq, getFromHeadRsp>(ProtocolServantNameConst.QCUBE, ProtocolFuncNameConst.GET_FROM_HEAD_INFO).SendAsync(req, callBack);
        }

        private static long AccountId => DataCenterContext.AccountInfo?.iAccountId ?? 0;

        private static QueryPortfolioReq NewQueryReq()
        {
            var req = new QueryPortfolioReq();
            req.iAccountId = AccountId;
            return req;
        }

        private static List<string> Codes(GroupInfo group)
        {
            return group.vProSecInfo?.Select(s => s.sDtSecCode).ToList() ?? new List<string>();
        }

        /// <summary>
        /// Moves the matching items, in their order, so that they start at index (counted in the
        /// list without them).
        /// </summary>
        private static void Move<T>(List<T> list, Predicate<T> match, int index)
        {
            var moved = list.FindAll(match);
            list.RemoveAll(match);
            list.InsertRange(Math.Max(0, Math.Min(index, list.Count)), moved);
        }

        private Response<SavePortfolioRsp> Save(CommandEnum command, GroupInfo group, Action<ProSecInfoList> edit)
        {
            var baseData = DataCenterContext.Get<IBaseData>();
            var list = baseData.SelfSelectedStock;
            list.vProSecInfo = list.vProSecInfo ?? new List<ProSecInfo>();
            list.vGroupInfo = list.vGroupInfo ?? new List<GroupInfo>();
            edit(list);

            var req = new SavePortfolioReq();
            req.iAccountId = AccountId;
            req.stProSecInfoList = list;
            var rsp = SavePortfolio(req);
            if (rsp.ErrorCode == 0 && rsp.Data != null)
            {
                list.iVersion = rsp.Data.iVersion;
                baseData.StoreSelfStockData();
                baseData.SelfStockUpdated?.Invoke(command, group);
            }
            return rsp;
        }
    }
}
