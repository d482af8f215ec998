/*
 * Sends broad-index signal requests to the UNIVERSEPORTFOLIO servant in the same three-part shape
 * as ThreeStepService: calendar, list and simple signal for each security. Each part has a
 * synchronous method that returns the Response and an Async method that uses a callback.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Broad-index change alerts over the service connection.
    /// </summary>
    internal sealed class UniversePortfolioService : IUniversePortfolioService
    {
        /// <summary>
        /// Calendar pair under GET_UNIVERSE_SIGNAL_CALENDAR. These function constants use
        /// underscores, unlike the THREESTEP ones.
        /// </summary>
        public Response<UniverseSignalCalendarRsp> GetUniverseSignalCalendar(UniverseSignalCalendarReq req)
        {
            return new ServiceRequest<UniverseSignalCalendarReq, UniverseSignalCalendarRsp>(ProtocolServantNameConst.UNIVERSEPORTFOLIO, ProtocolFuncNameConst.GET_UNIVERSE_SIGNAL_CALENDAR).Send(req);
        }

        /// <summary>
        /// As in ThreeStepService, the parameter is spelled callback, and callers using named
        /// arguments must match that spelling.
        /// </summary>
        public void GetUniverseSignalCalendarAsync(UniverseSignalCalendarReq req,Action<Response<UniverseSignalCalendarRsp>> callback=null)
        {
            new ServiceRequest<UniverseSignalCalendarReq, UniverseSignalCalendarRsp>(ProtocolServantNameConst.UNIVERSEPORTFOLIO, ProtocolFuncNameConst.GET_UNIVERSE_SIGNAL_CALENDAR).SendAsync(req, callback);
        }

        /// <summary>
        /// List pair: sends UniverseSignalListReq and receives UniverseSignalListRsp under
        /// GET_UNIVERSE_SIGNAL_LIST, with one new ServiceRequest per call.
        /// </summary>
        public Response<UniverseSignalListRsp> GetUniverseSignalList(UniverseSignalListReq req)
        {
            return new ServiceRequest<UniverseSignalListReq, UniverseSignalListRsp>(ProtocolServantNameConst.UNIVERSEPORTFOLIO, ProtocolFuncNameConst.GET_UNIVERSE_SIGNAL_LIST).Send(req);
        }

        public void GetUniverseSignalListAsync(UniverseSignalListReq req, Action<Response<UniverseSignalListRsp>> callback=null)
        {
            new ServiceRequest<UniverseSignalListReq, UniverseSignalListRsp>(ProtocolServantNameConst.UNIVERSEPORTFOLIO, ProtocolFuncNameConst.GET_UNIVERSE_SIGNAL_LIST).SendAsync(req, callback);
        }

        /// <summary>
        /// Simple signal pair under GET_SEC_UNIVERSE_SIMPLE_SIGNAL. The synchronous form returns
        /// only once Send has produced the Response.
        /// </summary>
        public Response<SecUniverseSimpleSignalRsp> GetSecUniverseSimpleSignal(SecUniverseSimpleSignalReq req)
        {
            return new ServiceRequest<SecUniverseSimpleSignalReq, SecUniverseSimpleSignalRsp>(ProtocolServantNameConst.UNIVERSEPORTFOLIO, ProtocolFuncNameConst.GET_SEC_UNIVERSE_SIMPLE_SIGNAL).Send(req);
        }

        public void GetSecUniverseSimpleSignalAsync(SecUniverseSimpleSignalReq req, Action<Response<SecUniverseSimpleSignalRsp>> callback=null)
        {
            new ServiceRequest<SecUniverseSimpleSignalReq, SecUniverseSimpleSignalRsp>(ProtocolServantNameConst.UNIVERSEPORTFOLIO, ProtocolFuncNameConst.GET_SEC_UNIVERSE_SIMPLE_SIGNAL).SendAsync(req, callback);
        }
    }
}
