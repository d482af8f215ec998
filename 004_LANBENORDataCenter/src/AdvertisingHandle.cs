using System;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;

namespace LANBENOR.DataCenter
{
    /// <summary>
    /// 投顾广告：按投顾圈编号取圈子信息（名称、图标），取到后回调
    /// </summary>
    public static class AdvertisingHandle
    {
        public static void SetAdvisor(string circleId, Action<CircleMsgModel> callback)
        {
            if (string.IsNullOrEmpty(circleId) || callback == null)
                return;
            DataCenterContext.Get<IAdvisorService>().GetCircleMsg(circleId, rsp =>
            {
                if (rsp != null && rsp.success && rsp.data != null)
                    callback(rsp.data);
            });
        }
    }
}
