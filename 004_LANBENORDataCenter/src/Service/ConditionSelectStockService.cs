/*
 * Routes each selection call to one of two servants. The factor, quota, selection and region
 * functions go to the conditionselect servant, and the two strategy functions go to the
 * StrategySelect servant. Every method builds a new ServiceRequest and hands the callback to
 * SendAsync; none of them blocks, and no state is kept between calls.
 */
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Factor, region and strategy stock selection over the conditionselect and StrategySelect
    /// servants. The blocking forms wait through Send; the others hand the answer to the callback.
    /// </summary>
    internal sealed class ConditionSelectStockService : IConditionSelectStockService
    {
        /// <summary>
        /// Factor and quota init data are separate functions with their own models. A screen that
        /// needs both must issue both calls and join the two callbacks itself, because nothing here
        /// orders their arrival.
        /// </summary>
        public void GetFactorInitDataAsync(FactorInitReq req, Action<Response<FactorInitResp>> callBack = null)
        {
            new ServiceRequest<FactorInitReq, FactorInitResp>(ProtocolServantNameConst.CONDITIONSELECTSTOCK, ProtocolFuncNameConst.GETFACTORINITDATA).SendAsync(req, callBack);
        }

        public void GetQuotaInitDataAsync(QuotaInitReq req, Action<Response<QuotaInitResp>> callBack = null)
        {
            new ServiceRequest<QuotaInitReq, QuotaInitResp>(ProtocolServantNameConst.CONDITIONSELECTSTOCK, ProtocolFuncNameConst.GETQUOTAINITDATA).SendAsync(req, callBack);
        }

        public void GetSelectionStockAsync(SelectionStockReq req, Action<Response<SelectionStockResp>> callBack = null)
        {
            new ServiceRequest<SelectionStockReq, SelectionStockResp>(ProtocolServantNameConst.CONDITIONSELECTSTOCK, ProtocolFuncNameConst.GETSELECTIONSTOCK).SendAsync(req, callBack);
        }

        /// <summary>
        /// Region selection keeps the servant of the plain selection but has its own function and
        /// models. It has no Async suffix, yet it is still a callback form.
        /// </summary>
        public void GetRegionSelectionStock(RegionSelectionStockReq req, Action<Response<RegionSelectionStockResp>> callBack = null)
        {
            new ServiceRequest<RegionSelectionStockReq, RegionSelectionStockResp>(ProtocolServantNameConst.CONDITIONSELECTSTOCK, ProtocolFuncNameConst.GETREGIONSELECTIONSTOCK).SendAsync(req, callBack);
        }

        public void GetStrategySelectListAsync(StrategySelectReq req, Action<Response<StrategySelectRsp>> callBack = null)
        {
            new ServiceRequest<StrategySelectReq, StrategySelectRsp>(ProtocolServantNameConst.STRATEGYSELECT, ProtocolFuncNameConst.GETSTRATEGYSELECTLIST).SendAsync(req, callBack);
        }

        public void GetStrategyPCDetailAsync(StraPCDetailReq req, Action<Response<StraPCDetailRsp>> callBack = null)
        {
            new ServiceRequest<StraPCDetailReq, StraPCDetailRsp>(ProtocolServantNameConst.STRATEGYSELECT, ProtocolFuncNameConst.GETSTRATEGYPCDETAIL).SendAsync(req, callBack);
        }
    }
}
