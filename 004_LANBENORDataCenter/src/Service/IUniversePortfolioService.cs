/*
 * Mirrors the three-stage service for broad-based universes: a signal calendar, daily per-security
 * counts, and a simplified daily signal for each security. Each query pairs a blocking method that
 * returns Response with a void method that passes the same response type to an optional callback.
 */
using System;
using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    public interface IUniversePortfolioService
    {
        /// <summary>
        /// 获取变化提示日历（宽基）
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<UniverseSignalCalendarRsp> GetUniverseSignalCalendar(UniverseSignalCalendarReq req);
        void GetUniverseSignalCalendarAsync(UniverseSignalCalendarReq req,Action<Response<UniverseSignalCalendarRsp>> callback=null);

        /// <summary>
        /// 变化提示标的日统计
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<UniverseSignalListRsp> GetUniverseSignalList(UniverseSignalListReq req);
        void GetUniverseSignalListAsync(UniverseSignalListReq req, Action<Response<UniverseSignalListRsp>> callback=null);

        /// <summary>
        /// 标的变化提示（简化版-日数据）
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<SecUniverseSimpleSignalRsp> GetSecUniverseSimpleSignal(SecUniverseSimpleSignalReq req);
        /// <summary>
        /// Takes the same request as the blocking call above, but returns void, so the response is
        /// reachable only through callback.
        /// </summary>
        void GetSecUniverseSimpleSignalAsync(SecUniverseSimpleSignalReq req, Action<Response<SecUniverseSimpleSignalRsp>> callback=null);
    }
}
