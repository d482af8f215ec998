/*
 * Each method builds a new ServiceRequest on the LHB servant with its own function constant,
 * pairing one request type with one response type. It then either returns Send's Response or
 * passes the result to the callback through SendAsync. No method alters the request, and the class
 * holds no state, so calls are independent of each other.
 */
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Top-trader (LHB) lists and active-money (idle money) queries over the lhb servant. The blocking
    /// forms wait through Send; the others hand the answer to the callback.
    /// </summary>
    internal sealed class LHBService : ILHBService
    {
        /// <summary>
        /// Only the history date list has a blocking form; every other query here answers through a
        /// callback alone.
        /// </summary>
        public Response<LHBHistoryDateRsp> GetLHBHistoryDateList(LHBHistoryDateReq req)
        {
            return new ServiceRequest<LHBHistoryDateReq, LHBHistoryDateRsp>(ProtocolServantNameConst.LHB, ProtocolFuncNameConst.GET_LHB_HISTORY_DATE_LIST).Send(req);
        }

        public void GetLHBHistoryDateListAsync(LHBHistoryDateReq req, Action<Response<LHBHistoryDateRsp>> callback = null)
        {
            new ServiceRequest<LHBHistoryDateReq, LHBHistoryDateRsp>(ProtocolServantNameConst.LHB, ProtocolFuncNameConst.GET_LHB_HISTORY_DATE_LIST).SendAsync(req, callback);
        }

        /// <summary>
        /// The stock list with the Ext response type. getLHBStockListIdleMoney below sends the same
        /// LHBStockListReq type to a different function.
        /// </summary>
        public void GetLHBStockListExtAsync(LHBStockListReq req, Action<Response<LHBStockListRspExt>> callback = null)
        {
            new ServiceRequest<LHBStockListReq, LHBStockListRspExt>(ProtocolServantNameConst.LHB, ProtocolFuncNameConst.GET_LHB_STOCK_LIST_EXT).SendAsync(req, callback);
        }

        public void GetLHBStockDetailExtAsync(LHBStockDetailExtReq req, Action<Response<LHBStockDetailExtRsp>> callback = null)
        {
            new ServiceRequest<LHBStockDetailExtReq, LHBStockDetailExtRsp>(ProtocolServantNameConst.LHB, ProtocolFuncNameConst.GET_LHB_STOCK_DETAIL_EXT).SendAsync(req, callback);
        }

        /// <summary>
        /// Takes the same request type as GetLHBStockListExtAsync, but the answer is read as
        /// LHBStockListIdleMoneyRsp from GET_LHB_STOCK_LIST_IDLE_MONEY.
        /// </summary>
        public void getLHBStockListIdleMoney(LHBStockListReq req, Action<Response<LHBStockListIdleMoneyRsp>> callback = null)
        {
            new ServiceRequest<LHBStockListReq, LHBStockListIdleMoneyRsp>(ProtocolServantNameConst.LHB, ProtocolFuncNameConst.GET_LHB_STOCK_LIST_IDLE_MONEY).SendAsync(req, callback);
        }

        /// <summary>
        /// This method and the next two form the idle-money group: all idle entries, the detail of
        /// one entry, and a stock list built from LHBIdleDailyTradeReq.
        /// </summary>
        public void GetLHBAllIdleAsync(LHBIdleReq req, Action<Response<LHBIdleRsp>> callback = null)
        {
            new ServiceRequest<LHBIdleReq, LHBIdleRsp>(ProtocolServantNameConst.LHB, ProtocolFuncNameConst.GET_LHB_ALL_IDLE).SendAsync(req, callback);
        }

        public void GetLHBIdleDetailAsync(LHBIdleDetailReq req, Action<Response<LHBIdleDetailRsp>> callback = null)
        {
            new ServiceRequest<LHBIdleDetailReq, LHBIdleDetailRsp>(ProtocolServantNameConst.LHB, ProtocolFuncNameConst.GET_LHB_IDLE_DETAIL).SendAsync(req, callback);
        }

        /// <summary>
        /// The request and response types here are the DailyTrade pair, even though the function
        /// constant is GET_LHB_IDLE_STOCK_LIST.
        /// </summary>
        public void GetLHBIdleStockListAsync(LHBIdleDailyTradeReq req, Action<Response<LHBIdleDailyTradeRsp>> callback = null)
        {
            new ServiceRequest<LHBIdleDailyTradeReq, LHBIdleDailyTradeRsp>(ProtocolServantNameConst.LHB, ProtocolFuncNameConst.GET_LHB_IDLE_STOCK_LIST).SendAsync(req, callback);
        }

        /// <summary>
        /// The history of one stock's list entries, taken from GET_LHB_STOCK_HISTORY.
        /// </summary>
        public void GetLHBStockHistoryAsync(LHBStockHistoryReq req, Action<Response<LHBStockHistoryRsp>> callback = null)
        {
            new ServiceRequest<LHBStockHistoryReq, LHBStockHistoryRsp>(ProtocolServantNameConst.LHB, ProtocolFuncNameConst.GET_LHB_STOCK_HISTORY).SendAsync(req, callback);
        }
    }
}
