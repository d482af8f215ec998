/*
 * Every method sends its request to the MARKETANALYSISSERVER servant through a new ServiceRequest
 * and SendAsync, so results arrive only by callback; there is no blocking form. The methods differ
 * only in their function constant and their request and response types, and none of them alters
 * the request.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Market-judgement queries over the service connection.
    /// </summary>
    internal sealed class MarketAnalysisService : IMarketAnalysisService
    {
        public void GetMarketAnalysis(MarketAnalysisReq req, Action<Response<MarketAnalysisRsp>> callBack = null)
        {
            new ServiceRequest<MarketAnalysisReq, MarketAnalysisRsp>(ProtocolServantNameConst.MARKETANALYSISSERVER, ProtocolFuncNameConst.GETMARKETANALYSIS).SendAsync(req, callBack);
        }

        /// <summary>
        /// This method and the Ex form after it target separate functions, and the Ex form takes
        /// and returns its own Ex types.
        /// </summary>
        public void GetMarketAnalysisOther(MarketAnalysisOtherReq req, Action<Response<MarketAnalysisOtherRsp>> callBack = null)
        {
            new ServiceRequest<MarketAnalysisOtherReq, MarketAnalysisOtherRsp>(ProtocolServantNameConst.MARKETANALYSISSERVER, ProtocolFuncNameConst.GETMARKETANALYSISOTHER).SendAsync(req, callBack);
        }

        public void GetMarketAnalysisOtherEx(MarketAnalysisOtherReqEx req, Action<Response<MarketAnalysisOtherRspEx>> callBack = null)
        {
            new ServiceRequest<MarketAnalysisOtherReqEx, MarketAnalysisOtherRspEx>(ProtocolServantNameConst.MARKETANALYSISSERVER, ProtocolFuncNameConst.GETMARKETANALYSISOTHEREX).SendAsync(req, callBack);
        }

        /// <summary>
        /// This method and GetPlateChanceDataEx share PlateChanceReq and PlateChanceRsp. They
        /// differ only in the function they call, GETPLATECHANCEDATA versus GETPLATECHANCEDATAEX.
        /// </summary>
        public void GetPlateChanceData(PlateChanceReq req, Action<Response<PlateChanceRsp>> callBack = null)
        {
            new ServiceRequest<PlateChanceReq, PlateChanceRsp>(ProtocolServantNameConst.MARKETANALYSISSERVER, ProtocolFuncNameConst.GETPLATECHANCEDATA).SendAsync(req, callBack);
        }

        public void GetPlateChanceDataEx(PlateChanceReq req, Action<Response<PlateChanceRsp>> callBack = null)
        {
            new ServiceRequest<PlateChanceReq, PlateChanceRsp>(ProtocolServantNameConst.MARKETANALYSISSERVER, ProtocolFuncNameConst.GETPLATECHANCEDATAEX).SendAsync(req, callBack);
        }

        /// <summary>
        /// The Pro variants, this one and GetProMarketAnalysis, each use their own request and
        /// response types.
        /// </summary>
        public void GetProPlateChance(ProPlateChanceReq req, Action<Response<ProPlateChanceRsp>> callBack = null)
        {
            new ServiceRequest<ProPlateChanceReq, ProPlateChanceRsp>(ProtocolServantNameConst.MARKETANALYSISSERVER, ProtocolFuncNameConst.GETPROPLATECHANCE).SendAsync(req, callBack);
        }

        public void GetProMarketAnalysis(ProMarketAnaReq req, Action<Response<ProMarketAnaRsp>> callBack = null)
        {
            new ServiceRequest<ProMarketAnaReq, ProMarketAnaRsp>(ProtocolServantNameConst.MARKETANALYSISSERVER, ProtocolFuncNameConst.GETPROMARKETANALYSIS).SendAsync(req, callBack);
        }
    }
}
