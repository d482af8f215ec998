using System;
using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Service contract for limit-up statistics, the consecutive limit-up ladder, hot and strongest
    /// sectors, constituent stocks and per-stock limit-up details. Most queries come in a blocking
    /// form and a callback form that share one request type.
    /// </summary>
    public interface IStockLimitService
    {
        /// <summary>
        /// 获取指数涨跌停统计
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetIndexLimitInfo(IndexLimitInfoReq req, Action<Response<IndexLimitInfoRsp>> callBack = null);

        /// <summary>
        /// 连板天梯
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetContinueUpLimit(ContinueUpLimitReq req, Action<Response<ContinueUpLimitRsp>> callBack = null);
        /// <summary>
        /// 热门板块
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetHotBlock(HotBlockReq req, Action<Response<HotBlockRsp>> callBack = null);

        /// <summary>
        /// 最强板块
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetTopBlock(TopBlockReq req, Action<Response<TopBlockRsp>> callBack = null);

        /// <summary>
        /// 获取成分股
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<ConstituentStockRsp> GetConstituentStock(ConstituentStockReq req);

        /// <summary>
        /// 获取成分股
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetConstituentStockAsync(ConstituentStockReq req, Action<Response<ConstituentStockRsp>> callBack = null);


        /// <summary>
        /// 板块指定日涨停数
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<BlockLimitStockRsp> GetBlockLimitStock(BlockLimitStockReq req);

        /// <summary>
        /// Callback form of GetBlockLimitStock. Its name carries an Async suffix because a blocking
        /// overload with the same parameter list and a different return type could not coexist. The
        /// callback may be null when the caller needs no result.
        /// </summary>
        void GetBlockLimitStockAsync(BlockLimitStockReq req, Action<Response<BlockLimitStockRsp>> callBack = null);

        /// <summary>
        /// 板块详情
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<BlockDetailRsp> GetBlockDetail(BlockDetailReq req);


        /// <summary>
        /// 板块详情
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<BlockDetailRsp> GetBlockDetailAll(BlockDetailReq req);

        /// <summary>
        /// 个股详情--涨停信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetCurrentLimitStock(CurrentLimitStockReq req, Action<Response<CurrentLimitStockRsp>> callBack = null);

        /// <summary>
        /// 个股详情--涨停推导
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetLimitDeduceStock(LimitDeduceStockReq req, Action<Response<LimitDeduceStockRsp>> callBack = null);

        /// <summary>
        /// 个股详情--涨停概念
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetLimitDeduceBlock(LimitDeduceBlockReq req, Action<Response<LimitDeduceBlockRsp>> callBack = null);

        /// <summary>
        /// 热门梯队候选个股强势时间分布异步
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetTopRelateStockAsync(TopRelateStockReq req, Action<Response<TopRelateStockRsp>> callBack = null);

        /// <summary>
        /// 热门梯队候选个股强势时间分布同步
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<TopRelateStockRsp> GetTopRelateStockSync(TopRelateStockReq req);

        /// <summary>
        /// 提示记录异步
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetPushRecordMinuteAsnyc(PushRecordMinuteReq req, Action<Response<PushRecordMinuteRsp>> callBack = null);

        /// <summary>
        /// 提示记录同步
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<PushRecordMinuteRsp> GetPushRecordMinute(PushRecordMinuteReq req);
    }
}
