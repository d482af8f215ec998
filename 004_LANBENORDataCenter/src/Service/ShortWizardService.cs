/*
 * Sends monitor push and query requests to the QUOTE servant, and short-wizard item requests to
 * the STOCKPOLICY servant, building a new request object on every call. Monitor queries go through
 * the private Request helper, which picks the request class from the caller's QuoteLevel. Monitor
 * pushes always use a plain QuoteRequest, whatever level the caller is on. The synchronous
 * overloads return the Response; the asynchronous ones return nothing and pass it to the callback.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Information push and query over the quote connection (level-2 queries over the L2 quote
    /// connection); the account's short-wizard items over the service connection.
    /// </summary>
    internal sealed class ShortWizardService : IShortWizardService
    {
        public void GetMonitorPush(MonitorPushReq req, Action<Response<MonitorPushRsp>> callBack = null)
        {
            new QuoteRequest<MonitorPushReq, MonitorPushRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_MONITORPUSH).SendAsync(req, callBack);
        }

        /// <summary>
        /// The level only chooses the connection type; the servant and function name are the same
        /// at both levels.
        /// </summary>
        public void GetMonitorQuery(MonitorQueryReq req, QuoteLevel quoteLevel = QuoteLevel.NORMAL, Action<Response<MonitorQueryRsp>> callBack = null)
        {
            Request<MonitorQueryReq, MonitorQueryRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_MONITORQUERY, quoteLevel).SendAsync(req, callBack);
        }

        /// <summary>
        /// Routes the same way as the callback overload, but returns the Response to the caller.
        /// </summary>
        public Response<MonitorQueryRsp> GetMonitorQuery(MonitorQueryReq req, QuoteLevel quoteLevel = QuoteLevel.NORMAL)
        {
            return Request<MonitorQueryReq, MonitorQueryRsp>(ProtocolServantNameConst.QUOTE, ProtocolFuncNameConst.GET_MONITORQUERY, quoteLevel).Send(req);
        }

        public void GetShortWizardItems(GetShortWizardItemsReq req, Action<Response<GetShortWizardItemsRsp>> callBack = null)
        {
            new ServiceRequest<GetShortWizardItemsReq, GetShortWizardItemsRsp>(ProtocolServantNameConst.STOCKPOLICY, ProtocolFuncNameConst.GET_SHORT_WIZARD_ITEMS).SendAsync(req, callBack);
        }

        public Response<GetShortWizardItemsRsp> GetShortWizardItems(GetShortWizardItemsReq req)
        {
            return new ServiceRequest<GetShortWizardItemsReq, GetShortWizardItemsRsp>(ProtocolServantNameConst.STOCKPOLICY, ProtocolFuncNameConst.GET_SHORT_WIZARD_ITEMS).Send(req);
        }

        /// <summary>
        /// Level-2 requests go over the L2 quote connection, the rest over the quote connection.
        /// </summary>
        private static BaseServiceRequest<TReq, TRsp> Request<TReq, TRsp>(string servant, string func, QuoteLevel level)
            where TReq : ProtocolStruct, new()
            where TRsp : ProtocolStruct, new()
        {
            // Every value other than Level2, including the NORMAL default, produces a
            // QuoteRequest. For example, quoteLevel Level2 sent for GET_MONITORQUERY produces an
            // L2QuoteRequest.
            return level == QuoteLevel.Level2
                ? new L2QuoteRequest<TReq, TRsp>(servant, func)
                : new QuoteRequest<TReq, TRsp>(servant, func);
        }
    }
}
