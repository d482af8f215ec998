using LANBENOR.Core;
using LANBENOR.Model;
using System;

namespace LANBENOR.DataCenter.Service
{
    /// <summary>
    /// Unusual-move and second-board data, each offered as a blocking call and a callback call over
    /// the same request and response types.
    /// </summary>
    public interface IQuantDataService
    {
        /// <summary>
        /// 获取异动数据(同步)
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<UnusualDetailRsp> GetUnusualDetail(UnusualDetailReq req);
        /// <summary>
        /// 获取异动数据(异步)
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack">回调函数</param>
        void GetUnusualDetailAsync(UnusualDetailReq req, Action<Response<UnusualDetailRsp>> callBack = null);

        /// <summary>
        /// 获取二板(同步)
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        Response<PCPlateSpeedDetailRsp> GetPCPlateSpeedDetail(PCPlateSpeedDetailReq req);
        /// <summary>
        /// 获取二板(异步)
        /// </summary>
        /// <param name="req"></param>
        /// <param name="callBack"></param>
        void GetPCPlateSpeedDetailAsync(PCPlateSpeedDetailReq req, Action<Response<PCPlateSpeedDetailRsp>> callBack = null);

    }
}
