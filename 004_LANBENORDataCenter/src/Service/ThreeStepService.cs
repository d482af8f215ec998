/*
 * Sends three-step signal requests to the THREESTEP servant: a signal calendar, a signal list and
 * a simple signal for each security. Each of the three functions has a synchronous method that
 * returns the Response and an Async method that passes it to a callback. Every call builds its own
 * ServiceRequest.
 */
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Three-stage change alerts over the service connection.
    /// </summary>
    internal sealed class ThreeStepService : IThreeStepService
    {
        /// <summary>
        /// Calendar pair: both the synchronous and the callback form send
        /// GETTHREESTEPSIGNALCALENDAR with ThreeStepSignalCalendarReq and
        /// ThreeStepSignalCalendarRsp.
        /// </summary>
        public Response<ThreeStepSignalCalendarRsp> GetThreeStepSignalCalendar(ThreeStepSignalCalendarReq req)
        {
            return new ServiceRequest<ThreeStepSignalCalendarReq, ThreeStepSignalCalendarRsp>(ProtocolServantNameConst.THREESTEP, ProtocolFuncNameConst.GETTHREESTEPSIGNALCALENDAR).Send(req);
        }

        /// <summary>
        /// The callback parameter is named callback here, not callBack as in the other services.
        /// This matters to callers who pass it by name.
        /// </summary>
        public void GetThreeStepSignalCalendarAsync(ThreeStepSignalCalendarReq req,Action<Response<ThreeStepSignalCalendarRsp>> callback=null)
        {
            new ServiceRequest<ThreeStepSignalCalendarReq, ThreeStepSignalCalendarRsp>(ProtocolServantNameConst.THREESTEP, ProtocolFuncNameConst.GETTHREESTEPSIGNALCALENDAR).SendAsync(req, callback);
        }

        public Response<ThreeStepSignalListRsp> GetThreeStepSignalList(ThreeStepSignalListReq req)
        {
            return new ServiceRequest<ThreeStepSignalListReq, ThreeStepSignalListRsp>(ProtocolServantNameConst.THREESTEP, ProtocolFuncNameConst.GETTHREESTEPSIGNALLIST).Send(req);
        }

        public void GetThreeStepSignalListAsync(ThreeStepSignalListReq req, Action<Response<ThreeStepSignalListRsp>> callback=null)
        {
            new ServiceRequest<ThreeStepSignalListReq, ThreeStepSignalListRsp>(ProtocolServantNameConst.THREESTEP, ProtocolFuncNameConst.GETTHREESTEPSIGNALLIST).SendAsync(req, callback);
        }

        /// <summary>
        /// The simple signal takes SecThreeStepSimpleSignalReq under GETSECTHREESTEPSIMPLESIGNAL.
        /// Its request and response types are separate from the calendar and list types.
        /// </summary>
        public Response<SecThreeStepSimpleSignalRsp> GetSecThreeStepSimpleSignal(SecThreeStepSimpleSignalReq req)
        {
            return new ServiceRequest<SecThreeStepSimpleSignalReq, SecThreeStepSimpleSignalRsp>(ProtocolServantNameConst.THREESTEP, ProtocolFuncNameConst.GETSECTHREESTEPSIMPLESIGNAL).Send(req);
        }

        public void GetSecThreeStepSimpleSignalAsync(SecThreeStepSimpleSignalReq req, Action<Response<SecThreeStepSimpleSignalRsp>> callback=null)
        {
            new ServiceRequest<SecThreeStepSimpleSignalReq, SecThreeStepSimpleSignalRsp>(ProtocolServantNameConst.THREESTEP, ProtocolFuncNameConst.GETSECTHREESTEPSIMPLESIGNAL).SendAsync(req, callback);
        }
    }
}
