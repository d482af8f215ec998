/*
 * Sends a security discussion trend request to the BASE servant under GET_SECDISC_TREND, and
 * either returns the response to the caller or passes it to a callback.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Security discussion trend over the service connection.
    /// </summary>
    internal sealed class SecDiscTrendService : ISecDiscTrendService
    {
        /// <summary>
        /// Builds a new request object on each call and returns its Response directly.
        /// </summary>
        public Response<SecDiscTrendRsp> GetSecDiscTrend(SecDiscTrendReq req)
        {
            return new ServiceRequest<SecDiscTrendReq, SecDiscTrendRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_SECDISC_TREND).Send(req);
        }

        /// <summary>
        /// Returns nothing; the response goes to callBack rather than back to the caller.
        /// </summary>
        public void GetSecDiscTrendAsync(SecDiscTrendReq req, Action<Response<SecDiscTrendRsp>> callBack = null)
        {
            new ServiceRequest<SecDiscTrendReq, SecDiscTrendRsp>(ProtocolServantNameConst.BASE, ProtocolFuncNameConst.GET_SECDISC_TREND).SendAsync(req, callBack);
        }
    }
}
