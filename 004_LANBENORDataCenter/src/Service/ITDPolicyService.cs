using System;
using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Service contract for indicator K-line data. It offers a blocking call and a callback form,
    /// which uses an Async prefix rather than a suffix.
    /// </summary>
    public interface ITDPolicyService
    {
        /// <summary>
        /// 神算子K线数据
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<TDPolicyKlineRsp> GetTDPolicyKline(TDPolicyKlineReq req);

        /// <summary>
        /// 神算子K线数据
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void AsyncGetTDPolicyKline(TDPolicyKlineReq req, Action<Response<TDPolicyKlineRsp>> callBack = null);

    }
}
