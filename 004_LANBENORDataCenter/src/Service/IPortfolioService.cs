using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Watchlist, group, note and external-watchlist operations. Group edits are synchronous and
    /// each returns the updated list, so callers should replace their local copy with the returned
    /// one.
    /// </summary>
    public interface IPortfolioService
    {
        /// <summary>
        /// 自选股保存（同步）
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<SavePortfolioRsp> SavePortfolio(SavePortfolioReq req);

        /// <summary>
        /// 查询自选股某分组下股票列表（同步）
        /// </summary>
        /// <returns></returns>
        Response<QueryPortfolioRsp> QueryPortfolio();

        /// <summary>
        /// 根据分组code查询自选股（同步）
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        [Obsolete]
        Response<QueryPortfolioRsp> QueryPortfolioByGuid(string guid);

        /// <summary>
        /// 异步查询自选股
        /// </summary>
        /// <returns></returns>
        void AsyncQueryPortfolio(Action<Response<QueryPortfolioRsp>> callBack = null);

        /// <summary>
        /// 新增分组
        /// 同步
        /// </summary>
        /// <returns>更新后的自选股列表</returns>
        Response<SavePortfolioRsp> AddPortfolio(GroupInfo group);

        /// <summary>
        /// 删除分组
        /// 同步
        /// </summary>
        /// <returns>更新后的自选股列表</returns>
        Response<SavePortfolioRsp> DelPortfolio(GroupInfo group);

        /// <summary>
        /// 修改分组
        /// 同步
        /// </summary>
        /// <returns>更新后的自选股列表</returns>
        Response<SavePortfolioRsp> UpdPortfolio(GroupInfo group);

        /// <summary>
        /// 修改分组排序
        /// 同步
        /// </summary>
        /// <returns>更新后的自选股列表</returns>
        Response<SavePortfolioRsp> UpdPortfolioSort(GroupInfo group);

        /// <summary>
        /// Reorders groups by naming the source group and the target group by guid instead of
        /// passing an index.
        /// </summary>
        Response<SavePortfolioRsp> UpdPortfolioGroupSort(string sourceGuid, string targetGuid);
        /// <summary>
        /// 修改分组排序
        /// 同步
        /// </summary>
        /// <returns>更新后的自选股列表</returns>
        Response<SavePortfolioRsp> UpdPortfolioSort(GroupInfo group, int newIndex);

        /// <summary>
        /// 修改分组内股票
        /// 同步
        /// </summary>
        /// <returns>更新后的自选股列表</returns>
        Response<SavePortfolioRsp> UpdPortfolio();



        /// <summary>
        /// 查询股票笔记
        /// </summary>
        /// <param name="callBack"></param>
        void QueryTradeNoteInfo(Action<Response<QueryTradeNoteRsp>> callBack = null);



        /// <summary>
        /// 保存策略
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void SaveTradeNoteInfo(SaveTradeNoteReq req, Action<Response<SaveTradeNoteRsp>> callBack = null);


        /// <summary>
        /// 查询外部自选股分组信息
        /// </summary>
        /// <param name="callBack"></param>
        void QueryFromHeadGroupInfo(Action<Response<queryFromHeadGroupRsp>> callBack = null);

        /// <summary>
        /// 保存外部自选股
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void SaveFromHeadInfo(saveFromHeadReq req, Action<Response<saveFromHeadRsp>> callBack = null);
        /// <summary>
        /// 获取外部自选股
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetFromHeadInfo(getFromHeadReq req, Action<Response<getFromHeadRsp>> callBack = null);
    }
}
