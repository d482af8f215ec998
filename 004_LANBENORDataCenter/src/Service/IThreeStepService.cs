/*
 * Declares three-stage change-prompt queries: a signal calendar, daily per-security counts, and a
 * simplified daily signal for one security. Each query pairs a blocking method that returns
 * Response with a void method taking the same request, which passes its result to a callback.
 */
using System;
using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    public interface IThreeStepService
    {
        /// <summary>
        /// 获取变化提示日历（三阶段）
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<ThreeStepSignalCalendarRsp> GetThreeStepSignalCalendar(ThreeStepSignalCalendarReq req);
        /// <summary>
        /// The parameter here is lowercase callback, unlike callBack in some sibling interfaces, so
        /// named-argument callers must spell it this way.
        /// </summary>
        void GetThreeStepSignalCalendarAsync(ThreeStepSignalCalendarReq req,Action<Response<ThreeStepSignalCalendarRsp>> callback=null);

        /// <summary>
        /// 变化提示标的日统计
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<ThreeStepSignalListRsp> GetThreeStepSignalList(ThreeStepSignalListReq req);
        void GetThreeStepSignalListAsync(ThreeStepSignalListReq req, Action<Response<ThreeStepSignalListRsp>> callback=null);

        /// <summary>
        /// 标的变化提示（简化版-日线）
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<SecThreeStepSimpleSignalRsp> GetSecThreeStepSimpleSignal(SecThreeStepSimpleSignalReq req);
        void GetSecThreeStepSimpleSignalAsync(SecThreeStepSimpleSignalReq req, Action<Response<SecThreeStepSimpleSignalRsp>> callback=null);
    }
}
