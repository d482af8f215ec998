/*
 * Sends quant strategy, position, earnings, trading and daily-earnings queries to the QUANTMARKET
 * servant, all asynchronously: no method returns a Response, so results arrive only through the
 * callback handed to SendAsync. Each call builds a one-use ServiceRequest from the servant name
 * and its own function constant. The class keeps no state, so calls are independent and may be
 * made in any order.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Quant strategy, holding and earnings queries over the service connection.
    /// </summary>
    internal sealed class QuantMarketService : IQuantMarketService
    {
        public void GetStrategyInfoAsync(StrategyInfoReq req, Action<Response<StrategyInfoRsp>> callBack = null)
        {
            new ServiceRequest<StrategyInfoReq, StrategyInfoRsp>(ProtocolServantNameConst.QUANTMARKET, ProtocolFuncNameConst.GETSTRATEGYINFO).SendAsync(req, callBack);
        }

        public void GetPositionInfoAsync(PositionInfoReq req, Action<Response<PositionInfoRsp>> callBack = null)
        {
            new ServiceRequest<PositionInfoReq, PositionInfoRsp>(ProtocolServantNameConst.QUANTMARKET, ProtocolFuncNameConst.GETPOSITIONINFO).SendAsync(req, callBack);
        }

        public void GetEarningsInfoAsync(EarningsInfoReq req, Action<Response<EarningsInfoRsp>> callBack = null)
        {
            new ServiceRequest<EarningsInfoReq, EarningsInfoRsp>(ProtocolServantNameConst.QUANTMARKET, ProtocolFuncNameConst.GETEARNINGSINFO).SendAsync(req, callBack);
        }

        public void GetTardingInfoAsync(TradingInfoReq req, Action<Response<TradingInfoRsp>> callBack = null)
        {
            new ServiceRequest<TradingInfoReq, TradingInfoRsp>(ProtocolServantNameConst.QUANTMARKET, ProtocolFuncNameConst.GETTARDINGINFO).SendAsync(req, callBack);
        }

        public void GetDailyEarningsInfoAsync(DailyEarningsInfoReq req, Action<Response<DailyEarningsInfoRsp>> callBack = null)
        {
            new ServiceRequest<DailyEarningsInfoReq, DailyEarningsInfoRsp>(ProtocolServantNameConst.QUANTMARKET, ProtocolFuncNameConst.GETDAILYEARNINGSINFO).SendAsync(req, callBack);
        }

        /// <summary>
        /// QuantDataService also sends UnusualDetailReq, but to QUANTDATA with GET_UNUSUAL_DETAIL.
        /// This call sends it to QUANTMARKET with GETUNUSUALDETAIL, so the two methods reach
        /// different server functions.
        /// </summary>
        public void GetUnusualDetailAsync(UnusualDetailReq req, Action<Response<UnusualDetailRsp>> callBack = null)
        {
            new ServiceRequest<UnusualDetailReq, UnusualDetailRsp>(ProtocolServantNameConst.QUANTMARKET, ProtocolFuncNameConst.GETUNUSUALDETAIL).SendAsync(req, callBack);
        }
    }
}
