/*
 * Wraps two quote-socket functions: minute data on the QUOTE servant and K-lines by date on the
 * KLINE servant. Each has a blocking form that returns Send's Response and a SendAsync form that
 * takes a callback. A new QuoteRequest is built per call, so calls share no state in this class.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Intraday minute data and date-range K-lines over the quote socket.
    /// </summary>
    internal sealed class KLineService : IKLineService
    {
        /// <summary>
        /// The last days of minute data of stockCode; date only counts when days is 1.
        /// </summary>
        public Response<RtMinRsp> GetRtMinEx(string stockCode, int days, int iMinute = 0, string date = "")
        {
            // A null date becomes empty, and iMinute, 0 by default, is passed on unchanged.
            RtMinReq req = new RtMinReq
            {
                sDtSecCode = stockCode,
                iNum = days,
                iMinute = iMinute,
                sDate = date ?? string.Empty
            };
            return new QuoteRequest<RtMinReq, RtMinRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_RTMINEX).Send(req);
        }

        /// <summary>
        /// Sends the caller-built request as is, so none of the defaults of the overload above
        /// apply.
        /// </summary>
        public void GetRtMinEx(RtMinReq req, Action<Response<RtMinRsp>> callBack = null)
        {
            new QuoteRequest<RtMinReq, RtMinRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_RTMINEX).SendAsync(req, callBack);
        }

        public Response<KLineDateRsp> GetKLineByDate(KLineDateReq req)
        {
            return new QuoteRequest<KLineDateReq, KLineDateRsp>(ProtocolServantNameConst.KLINE, ProtocolFuncNameConst.GET_KLINE_BYDATE).Send(req);
        }

        public void GetKLineByDateAsync(KLineDateReq req, Action<Response<KLineDateRsp>> callBack = null)
        {
            new QuoteRequest<KLineDateReq, KLineDateRsp>(ProtocolServantNameConst.KLINE, ProtocolFuncNameConst.GET_KLINE_BYDATE).SendAsync(req, callBack);
        }
    }
}
