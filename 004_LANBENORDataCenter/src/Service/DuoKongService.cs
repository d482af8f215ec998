/*
 * Covers two functions of the duokongserver servant, the sec signal and the BS point. Each is
 * offered as a callback form with the Async suffix and a blocking form without it. Every call
 * builds a new ServiceRequest from the servant constant and the function constant, and both forms
 * of a pair share them.
 */
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Long/short signals and buy/sell points over the duokongserver servant. The blocking forms wait
    /// through Send; the others hand the answer to the callback.
    /// </summary>
    internal sealed class DuoKongService : IDuoKongService
    {
        public void GetDuoKongSecSignalAsync(DuoKongSigReq req, Action<Response<DuoKongSigRsp>> callback = null)
        {
            new ServiceRequest<DuoKongSigReq, DuoKongSigRsp>(ProtocolServantNameConst.DUOKONG, ProtocolFuncNameConst.GetDuoKongSecSignal).SendAsync(req, callback);
        }

        /// <summary>
        /// Returns the Response from Send as it is; nothing is unwrapped or checked here.
        /// </summary>
        public Response<DuoKongSigRsp> GetDuoKongSecSignal(DuoKongSigReq req)
        {
            return new ServiceRequest<DuoKongSigReq, DuoKongSigRsp>(ProtocolServantNameConst.DUOKONG, ProtocolFuncNameConst.GetDuoKongSecSignal).Send(req);
        }

        public void GetDuoKongBsPointAsync(DuoKongBSPointReq req, Action<Response<DuoKongBSPointRsp>> callback = null)
        {
            new ServiceRequest<DuoKongBSPointReq, DuoKongBSPointRsp>(ProtocolServantNameConst.DUOKONG, ProtocolFuncNameConst.GetDuoKongBsPoint).SendAsync(req, callback);
        }

        public Response<DuoKongBSPointRsp> GetDuoKongBsPoint(DuoKongBSPointReq req)
        {
            return new ServiceRequest<DuoKongBSPointReq, DuoKongBSPointRsp>(ProtocolServantNameConst.DUOKONG, ProtocolFuncNameConst.GetDuoKongBsPoint).Send(req);
        }
    }
}
