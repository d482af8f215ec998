/*
 * Sends signal performance requests, for single stocks and for the whole market, to the
 * STOCKMARKETACHIEVE servant. Each function is offered both synchronously and through a callback.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Signal performance records over the service connection.
    /// </summary>
    internal sealed class StockMarketAchieve : IStockMarketAchieve
    {
        /// <summary>
        /// The synchronous form: a new ServiceRequest sends GETSIGNALSTOCKACHIEVEINFO and its
        /// Response is returned as is. GetSignalStockAchieveInfoAsync sends the same function but
        /// passes the response to callBack.
        /// </summary>
        public Response<SignalStockAchieveRsp> GetSignalStockAchieveInfo(SignalStockAchieveReq req)
        {
            return new ServiceRequest<SignalStockAchieveReq, SignalStockAchieveRsp>(ProtocolServantNameConst.STOCKMARKETACHIEVE, ProtocolFuncNameConst.GETSIGNALSTOCKACHIEVEINFO).Send(req);
        }

        public void GetSignalStockAchieveInfoAsync(SignalStockAchieveReq req, Action<Response<SignalStockAchieveRsp>> callBack = null)
        {
            new ServiceRequest<SignalStockAchieveReq, SignalStockAchieveRsp>(ProtocolServantNameConst.STOCKMARKETACHIEVE, ProtocolFuncNameConst.GETSIGNALSTOCKACHIEVEINFO).SendAsync(req, callBack);
        }

        /// <summary>
        /// The whole-market pair follows the same pattern under GETALLMARKETACHIEVEINFO, using
        /// AllMarketAchieveReq and AllMarketAchieveRsp in place of the single-stock types.
        /// </summary>
        public Response<AllMarketAchieveRsp> GetAllMarketAchieveInfo(AllMarketAchieveReq req)
        {
            return new ServiceRequest<AllMarketAchieveReq, AllMarketAchieveRsp>(ProtocolServantNameConst.STOCKMARKETACHIEVE, ProtocolFuncNameConst.GETALLMARKETACHIEVEINFO).Send(req);
        }

        public void GetAllMarketAchieveInfoAsync(AllMarketAchieveReq req, Action<Response<AllMarketAchieveRsp>> callBack = null)
        {
            new ServiceRequest<AllMarketAchieveReq, AllMarketAchieveRsp>(ProtocolServantNameConst.STOCKMARKETACHIEVE, ProtocolFuncNameConst.GETALLMARKETACHIEVEINFO).SendAsync(req, callBack);
        }
    }
}
