using System.Collections.Generic;

namespace LANBENOR.Model.HttpModel
{
    /// <summary>
    /// 关注或取消关注投顾的请求参数
    /// </summary>
    public class FollowAdvisorModelReq
    { 
        
        /// <summary>
        /// 用户信息
        /// </summary>
        public BaseAccountInfo stUserInfo { get; set; }
        /// <summary>
        /// 账号认证模型结构
        /// </summary>
        public AccountTicket stAccountTicket { get; set; }
        /// <summary>
        /// 投顾ID列表
        /// </summary>
        public List<string> sAdvisorId { get; set; }

        /// <summary>
        /// 是否关注
        /// </summary>
        public int iFollowStatus { get; set; }=1;

    }






}
