using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Limit-up counts, auction data, connect capital flows, trade dates, top-ten lists, correlated
    /// stocks and unusual-move snapshots, all delivered through callbacks. GetSHZHCapitalFlowHis
    /// returns the same SHZHCapitalFlowTrendRsp type as GetSHZHCapitalFlowTrend, so one handler can
    /// consume both.
    /// </summary>
    public interface IStatInfoService
    {
        /// <summary>
        /// 获取涨停家数及涨停家数涨跌分布(异步)
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack">回调函数</param>
        /// <returns></returns>
        void GetChangeStatDesc(ChangeStatReq req, Action<Response<ChangeStatRsp>> callBack = null);

        /// <summary>
        /// 获取涨停股票信息
        /// 异步
        /// </summary>
        /// <returns></returns>
        void GetAuctionLimitDetail(AuctionLimitDetailReq req, Action<Response<AuctionLimitDetailRsp>> callBack = null);

        /// <summary>
        /// 获取股市直通车资金流趋势
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetSHZHCapitalFlowTrend(SHZHCapitalFlowTrendReq req, Action<Response<SHZHCapitalFlowTrendRsp>> callBack = null);
        /// <summary>
        /// 获取指数港股通资金流（异步）
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        /// <returns></returns>
        void GetHSHKCapitalFlowKline(HSHKCapitalFlowKlineReq req, Action<Response<HSHKCapitalFlowKlineRsp>> callBack = null);
        /// <summary>
        /// 获取恒生港股通资金流
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetSHZHCapitalFlowHis(SHZHCapitalFlowHisReq req, Action<Response<SHZHCapitalFlowTrendRsp>> callBack = null);

        /// <summary>
        /// 异步接口--港股通交易时间
        /// </summary>
        /// <returns></returns>
        void GetGgtTradeDate(GgtTradeDateReq req, Action<Response<GgtTradeDateRsp>> callBack = null);


        /// <summary>
        /// Fetches the connect top-ten list through a callback; it uses its own request and
        /// response types, separate from the trade-date query above.
        /// </summary>
        void GetGgtTopTen(GgtTopTenReq req, Action<Response<GgtTopTenRsp>> callBack = null);

        /// <summary>
        /// 获取大盘强相关个股同步快照
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetMarketRelateStock(MarketRelateStockReq req, Action<Response<MarketRelateStockRsp>> callBack = null);

        /// <summary>
        /// 获取7日内异动快照
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetUnusualRecordSecond(UnusualRecordSecondReq req, Action<Response<UnusualRecordSecondRsp>> callBack = null);        
    }
}
