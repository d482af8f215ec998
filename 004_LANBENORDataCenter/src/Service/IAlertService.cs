using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// User alert settings. Every call is asynchronous except GetUserAlertCfgSync, and the
    /// callbacks are optional.
    /// </summary>
    public interface IAlertService
    {
        /// <summary>
        /// 异步接口：获取用户预警设置
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetUserAlertCfg(GetUserAlertCfgDataReq req, Action<Response<GetUserAlertCfgDataRsp>> callBack = null);

        /// <summary>
        /// 同步接口：获取用户预警设置
        /// </summary>
        /// <param name="req"></param>
        Response<GetUserAlertCfgDataRsp> GetUserAlertCfgSync(GetUserAlertCfgDataReq req);

        /// <summary>
        /// 系统预警设置接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void UptUserIntelAlertCfg(UptUserIntelAlertCfgReq req, Action<Response<UptUserIntelAlertCfgRsp>> callBack = null);

        /// <summary>
        /// 自定义预警设置接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void UptUserCustomAlertCfg(UptUserCustomAlertCfgReq req, Action<Response<UptUserCustomAlertCfgRsp>> callBack = null);

        /// <summary>
        /// 批量删除自定义预警接口
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void BatchRemoveCustAlertCfg(BatchRemoveCustAlertCfgReq req, Action<Response<BatchRemoveCustAlertCfgRsp>> callBack = null);
    }
}
