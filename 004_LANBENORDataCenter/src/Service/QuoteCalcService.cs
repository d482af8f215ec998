/*
 * Sends quote-calculation queries to the QUOTECALC servant over the service connection, all
 * asynchronously, with results delivered only to the optional callback. Every method builds a new
 * ServiceRequest from QUOTECALC and its own function constant and sends it once. The class has no
 * fields, so calls may run in any order and may overlap.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Quote calculation queries (judgement, limit counts, activity) over the service connection.
    /// </summary>
    internal sealed class QuoteCalcService : IQuoteCalcService
    {
        /// <summary>
        /// This is the only call here that takes no request from the caller. It sends a
        /// RealMarketQRReq made by its default constructor, so every field the server reads holds
        /// its default value.
        /// </summary>
        public void GetRealMarketQRDes(Action<Response<RealMarketQRRsp>> callBack = null)
        {
            new ServiceRequest<RealMarketQRReq, RealMarketQRRsp>(ProtocolServantNameConst.QUOTECALC, ProtocolFuncNameConst.GET_REALMARKETQRDES).SendAsync(new RealMarketQRReq(), callBack);
        }

        public void GetPlateIndexChangeStat(PlateChangeStatReq req, Action<Response<PlateChangeStatRsp>> callBack = null)
        {
            new ServiceRequest<PlateChangeStatReq, PlateChangeStatRsp>(ProtocolServantNameConst.QUOTECALC, ProtocolFuncNameConst.GET_PLATEINDEXCHANGESTAT).SendAsync(req, callBack);
        }

        public void GetMaxLimitCodeDetail(MaxLimitCodeDetailReq req, Action<Response<MaxLimitCodeDetailRsp>> callBack = null)
        {
            new ServiceRequest<MaxLimitCodeDetailReq, MaxLimitCodeDetailRsp>(ProtocolServantNameConst.QUOTECALC, ProtocolFuncNameConst.GET_MAXLIMITCODEDETAIL).SendAsync(req, callBack);
        }

        /// <summary>
        /// The three trend queries GET_TRENDMARKETZRBX, GET_TRENDMARKETFBL and GET_TRENDMARKETQRDES
        /// share QRTrendReq and QRTrendRsp. Only the function constant tells them apart, so the
        /// same request shape serves all three and the reply type alone does not show which query
        /// produced it.
        /// </summary>
        public void GetTrendMarketZRBX(QRTrendReq req, Action<Response<QRTrendRsp>> callBack = null)
        {
            new ServiceRequest<QRTrendReq, QRTrendRsp>(ProtocolServantNameConst.QUOTECALC, ProtocolFuncNameConst.GET_TRENDMARKETZRBX).SendAsync(req, callBack);
        }

        public void GetTrendMarketFBL(QRTrendReq req, Action<Response<QRTrendRsp>> callBack = null)
        {
            new ServiceRequest<QRTrendReq, QRTrendRsp>(ProtocolServantNameConst.QUOTECALC, ProtocolFuncNameConst.GET_TRENDMARKETFBL).SendAsync(req, callBack);
        }

        public void GetLiveEx(GetLiveExReq req, Action<Response<GetLiveExRsp>> callBack = null)
        {
            new ServiceRequest<GetLiveExReq, GetLiveExRsp>(ProtocolServantNameConst.QUOTECALC, ProtocolFuncNameConst.GET_LIVE_EX).SendAsync(req, callBack);
        }

        public void GetTrendMarketQRDes(QRTrendReq req, Action<Response<QRTrendRsp>> callBack = null)
        {
            new ServiceRequest<QRTrendReq, QRTrendRsp>(ProtocolServantNameConst.QUOTECALC, ProtocolFuncNameConst.GET_TRENDMARKETQRDES).SendAsync(req, callBack);
        }

        public void GetJDFJDataByDate(JDFJDateReq req, Action<Response<JDFJDateRsp>> callBack = null)
        {
            new ServiceRequest<JDFJDateReq, JDFJDateRsp>(ProtocolServantNameConst.QUOTECALC, ProtocolFuncNameConst.GET_JDFJDATABYDATE).SendAsync(req, callBack);
        }
    }
}
