namespace LANBENOR.Model
{
    /// <summary>
    /// Data carried for cloud push. sBusinessId is the identifier used to tell whether a message
    /// was already delivered.
    /// </summary>
    public class MsgDetailItemPushTypeModel
    {
        /// <summary>
        /// 消息类型０看盘助手１快讯２智能选股３最新活动４转债申购５推荐股票公告６新股申购７新闻更新清单
        /// </summary>
        public int ePushDataType { get; set; }
        ///< summary>
        ///	消息
        //唯一ID（提供给客户端判断是否已推荐过）
        ///< / summary>
        public string sBusinessId { get; set; }
        ///< summary>
        ///	前台展
        //现需要的字段
        ///< / summary>
        public string sMsgId { get; set; }
    }
}
