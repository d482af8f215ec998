using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Service for top-trader and Hong Kong holding data; every method is callback-based and the
    /// callback may be omitted, so a caller that passes none gets no result back.
    /// </summary>
    public interface ILGTService
    {
        /// <summary>
        ///  获取龙虎榜神奇波信息
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetMagicWaveByCode(MagicWaveHisByCodeReq req, Action<Response<MagicWaveHisByCodeRsp>> callBack = null);
        /// <summary>
        ///获取恒生港股持仓k线数据
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetHSHKPositionKline(HSHKPositionKlineReq req, Action<Response<HSHKPositionKlineRsp>> callBack = null);
    }
}
