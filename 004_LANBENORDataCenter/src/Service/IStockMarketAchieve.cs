/*
 * Declares record queries for one security and for the whole market. Each is offered twice: as a
 * blocking call that returns Response, and as a void call that hands the same response type to an
 * optional callback.
 */
using System;
using LANBENOR.Core;
using LANBENOR.Model;

namespace LANBENOR.DataCenter.Service
{
    public interface IStockMarketAchieve
    {
        /// <summary>
        /// 单标的战绩
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<SignalStockAchieveRsp> GetSignalStockAchieveInfo(SignalStockAchieveReq req);
        /// <summary>
        /// Void counterpart of the call above. The result can come back only through callBack,
        /// which defaults to null.
        /// </summary>
        void GetSignalStockAchieveInfoAsync(SignalStockAchieveReq req, Action<Response<SignalStockAchieveRsp>> callBack = null);

        /// <summary>
        /// SNT战绩信息
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<AllMarketAchieveRsp> GetAllMarketAchieveInfo(AllMarketAchieveReq req);
        void GetAllMarketAchieveInfoAsync(AllMarketAchieveReq req, Action<Response<AllMarketAchieveRsp>> callBack = null);
    }
}
