/*
 * Sends indicator K-line requests to the TD_POLICY servant under GET_TD_POLICY_KLINE, and either
 * returns the Response directly or passes it to a callback.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Indicator K-line data over the service connection.
    /// </summary>
    internal sealed class TDPolicyService : ITDPolicyService
    {
        public Response<TDPolicyKlineRsp> GetTDPolicyKline(TDPolicyKlineReq req)
        {
            return new ServiceRequest<TDPolicyKlineReq, TDPolicyKlineRsp>(ProtocolServantNameConst.TD_POLICY, ProtocolFuncNameConst.GET_TD_POLICY_KLINE).Send(req);
        }

        /// <summary>
        /// The asynchronous form has Async as a prefix, not a suffix. Both methods build a new
        /// request with the same servant, function and types.
        /// </summary>
        public void AsyncGetTDPolicyKline(TDPolicyKlineReq req, Action<Response<TDPolicyKlineRsp>> callBack = null)
        {
            new ServiceRequest<TDPolicyKlineReq, TDPolicyKlineRsp>(ProtocolServantNameConst.TD_POLICY, ProtocolFuncNameConst.GET_TD_POLICY_KLINE).SendAsync(req, callBack);
        }
    }
}
