/*
 * Declares home-page service calls: following and unfollowing, a VIP live room request, following
 * an advisor, and the order and product lists shown as the user's services. PostAttentionData and
 * PostFollowAdvisor return their response directly, while the rest report through an optional
 * callback. The older list calls hand back a raw string, and their New variants take an account id
 * and return a typed MyServiceDataItem response.
 */
using LANBENOR.Core;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.DataCenter.Service
{
    public interface IHttpHomeCareService
    {
        /// <summary>
        /// 确认关注
        /// </summary>
        HttpResponseSingleData<AttentionData> PostAttentionData(AttentionModelReq info);

        /// <summary>
        /// Counterpart of PostAttentionData, but reports through a callback and is typed with
        /// NotAttentionData.
        /// </summary>
        void PostNotAttentionData(NotAttentionModelReq info, System.Action<HttpResponseSingleData<NotAttentionData>> callBack = null);

        /// <summary>
        /// vip直播间
        /// </summary>
        void PostVipLiveRoom(VipAttentionModelReq info, System.Action<HttpResponseSingleData<AttentionData>> callBack = null);

        /// <summary>
        /// 下单投资顾问
        /// </summary>
        HttpResponseSingleData<object> PostFollowAdvisor(FollowAdvisorModelReq req);







        /// <summary>
        /// 我的服务列表-订单接口
        /// </summary>
        void GetOrderList(System.Action<string> callBack = null);

        /// <summary>
        /// 我的服务列表-订单接口
        /// </summary>
        void ListProductRecord(string userId, int length, System.Action<string> callBack = null);

        /// <summary>
        /// 我的服务列表-订单接口New
        /// </summary>
        void ListProductRecordNew(string accountId, System.Action<HttpResponseSingleData<MyServiceDataItem>> callBack = null);

        /// <summary>
        /// 我的服务列表-产品接口
        /// </summary>
        void ListProduct(System.Action<string> callBack = null);

        /// <summary>
        /// 我的服务列表-产品接口new
        /// </summary>
        void ListProductNew(string accountId, System.Action<HttpResponseSingleData<MyServiceDataItem>> callBack = null);

    }
}
