/*
 * Each method wraps one function of the bullbeartrend servant. It builds a new ServiceRequest
 * typed by that function's request and response models, with the servant constant and the function
 * constant, and then either returns the result of Send or passes the callback to SendAsync.
 * Nothing is kept between calls, so the methods are independent and may be called in any order.
 * Most functions come in pairs built from the same two constants. The naming is not uniform: the
 * callback form may carry Async or no suffix, or the blocking form may carry Sync.
 */
using LANBENOR.Core.CustomSockets;
using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Bull/bear rotation and stock signals over the bullbeartrend servant. The blocking forms wait
    /// through Send; the others hand the answer to the callback.
    /// </summary>
    internal sealed class BullBearService : IBullBearService
    {
        /// <summary>
        /// Blocking form of the policy list; its callback twin below sends the same function with
        /// the same models.
        /// </summary>
        public Response<BullBearPolicyListRsp> GetBullBearPolicyList(BullBearPolicyListReq req)
        {
            return new ServiceRequest<BullBearPolicyListReq, BullBearPolicyListRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARPOLICYLIST).Send(req);
        }

        public void GetBullBearPolicyListAsync(BullBearPolicyListReq req, Action<Response<BullBearPolicyListRsp>> callback = null)
        {
            new ServiceRequest<BullBearPolicyListReq, BullBearPolicyListRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARPOLICYLIST).SendAsync(req, callback);
        }

        /// <summary>
        /// The simple signal has its own function and models, separate from the sec signal further
        /// down, so the two answers are not interchangeable.
        /// </summary>
        public Response<BullBearSimpleSignalRsp> GetBullBearSimpleSignal(BullBearSimpleSignalReq req)
        {
            return new ServiceRequest<BullBearSimpleSignalReq, BullBearSimpleSignalRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARSIMPLESIGNAL).Send(req);
        }

        public void GetBullBearSimpleSignalAsync(BullBearSimpleSignalReq req, Action<Response<BullBearSimpleSignalRsp>> callback = null)
        {
            new ServiceRequest<BullBearSimpleSignalReq, BullBearSimpleSignalRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARSIMPLESIGNAL).SendAsync(req, callback);
        }

        /// <summary>
        /// The period BS and the policy calendar follow the same pattern: a blocking form with no
        /// suffix and a callback form with Async.
        /// </summary>
        public Response<BullBearPeriodBSRsp> GetBullBearPeriodBS(BullBearPeriodBSReq req)
        {
            return new ServiceRequest<BullBearPeriodBSReq, BullBearPeriodBSRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARPERIODBS).Send(req);
        }

        public void GetBullBearPeriodBSAsync(BullBearPeriodBSReq req, Action<Response<BullBearPeriodBSRsp>> callback = null)
        {
            new ServiceRequest<BullBearPeriodBSReq, BullBearPeriodBSRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARPERIODBS).SendAsync(req, callback);
        }

        public Response<BullBearPolicyCalendarRsp> GetBullBearPolicyCalendar(BullBearPolicyCalendarReq req)
        {
            return new ServiceRequest<BullBearPolicyCalendarReq, BullBearPolicyCalendarRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARPOLICYCALENDAR).Send(req);
        }

        public void GetBullBearPolicyCalendarAsync(BullBearPolicyCalendarReq req, Action<Response<BullBearPolicyCalendarRsp>> callback = null)
        {
            new ServiceRequest<BullBearPolicyCalendarReq, BullBearPolicyCalendarRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARPOLICYCALENDAR).SendAsync(req, callback);
        }

        /// <summary>
        /// The sec signal pair shares BullBearTrendSigReq and BullBearTrendSigRsp. The Ext call
        /// below uses its own Ext models and a separate function constant.
        /// </summary>
        public Response<BullBearTrendSigRsp> GetBullBearTrendSecSignal(BullBearTrendSigReq req)
        {
            return new ServiceRequest<BullBearTrendSigReq, BullBearTrendSigRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARTRENDSECSIGNAL).Send(req);
        }

        public void GetBullBearTrendSecSignalAsync(BullBearTrendSigReq req, Action<Response<BullBearTrendSigRsp>> callback = null)
        {
            new ServiceRequest<BullBearTrendSigReq, BullBearTrendSigRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARTRENDSECSIGNAL).SendAsync(req, callback);
        }

        public Response<BullBearTrendListRsp> GetBullBearTrendList(BullBearTrendListReq req)
        {
            return new ServiceRequest<BullBearTrendListReq, BullBearTrendListRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARTRENDLIST).Send(req);
        }

        public void GetBullBearTrendListAsync(BullBearTrendListReq req, Action<Response<BullBearTrendListRsp>> callback = null)
        {
            new ServiceRequest<BullBearTrendListReq, BullBearTrendListRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARTRENDLIST).SendAsync(req, callback);
        }

        /// <summary>
        /// The plain calendar uses GETBULLBEARCALENDAR, which is distinct from the policy calendar
        /// above.
        /// </summary>
        public Response<BullBearCalendarRsp> GetBullBearCalendar(BullBearCalendarReq req)
        {
            return new ServiceRequest<BullBearCalendarReq, BullBearCalendarRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARCALENDAR).Send(req);
        }

        /// <summary>
        /// This callback overload shares its name with the blocking form. Because callback has a
        /// default, a call with only req binds to the one-parameter blocking overload, since C#
        /// prefers the candidate that fills no default. A caller who wants this form must write out
        /// the second argument, even as null.
        /// </summary>
        public void GetBullBearCalendar(BullBearCalendarReq req, Action<Response<BullBearCalendarRsp>> callback = null)
        {
            new ServiceRequest<BullBearCalendarReq, BullBearCalendarRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARCALENDAR).SendAsync(req, callback);
        }

        /// <summary>
        /// The monitor list pair follows the Async-suffix pattern.
        /// </summary>
        public Response<BullBearMonitorListRsp> GetBullBearMonitorList(BullBearMonitorListReq req)
        {
            return new ServiceRequest<BullBearMonitorListReq, BullBearMonitorListRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARMONITORLIST).Send(req);
        }

        public void GetBullBearMonitorListAsync(BullBearMonitorListReq req, Action<Response<BullBearMonitorListRsp>> callback = null)
        {
            new ServiceRequest<BullBearMonitorListReq, BullBearMonitorListRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARMONITORLIST).SendAsync(req, callback);
        }

        /// <summary>
        /// Only a callback form exists for this function; there is no blocking method for it here.
        /// </summary>
        public void GetBullBearBSPointAsync(BullBearBSPointReq req, Action<Response<BullBearBSPointRsp>> callback = null)
        {
            new ServiceRequest<BullBearBSPointReq, BullBearBSPointRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GET_BULL_BEAR_BS_POINT).SendAsync(req, callback);
        }

        /// <summary>
        /// Only a blocking form exists for the formula content.
        /// </summary>
        public Response<BullBearFormulaContentRsp> GetBullBearFormulaContent(BullBearFormulaContentReq req)
        {
            return new ServiceRequest<BullBearFormulaContentReq, BullBearFormulaContentRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GET_BULL_BEAR_FORMULACONTENT).Send(req);
        }

        /// <summary>
        /// A callback form without the Async suffix, and it has no blocking twin.
        /// </summary>
        public void GetBullBearTrendSecSignalExt(BullBearTrendSigExtReq req, Action<Response<BullBearTrendSigExtRsp>> callback = null)
        {
            new ServiceRequest<BullBearTrendSigExtReq, BullBearTrendSigExtRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GET_BULLBEARTRENDSECSIGNALEXT).SendAsync(req, callback);
        }

        /// <summary>
        /// Here the plain name is the callback form and the blocking twin below carries Sync, the
        /// reverse of the Async pairs above.
        /// </summary>
        public void GetBullBearSecTag(BullBearSecTagReq req, Action<Response<BullBearSecTagRsp>> callback = null)
        {
            new ServiceRequest<BullBearSecTagReq, BullBearSecTagRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARSECTAG).SendAsync(req, callback);
        }

        public Response<BullBearSecTagRsp> GetBullBearSecTagSync(BullBearSecTagReq req)
        {
            return new ServiceRequest<BullBearSecTagReq, BullBearSecTagRsp>(ProtocolServantNameConst.BULLBEARTREND, ProtocolFuncNameConst.GETBULLBEARSECTAG).Send(req);
        }
    }
}
