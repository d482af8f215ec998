namespace LANBENOR.Model
{
    /// <summary>
    /// 消息过滤方式
    /// </summary>
    public enum E_MSG_FILTER_TYPE
    {
        /// <summary>
        /// Filter 2 applies only to market flash messages, so other message types ignore it.
        /// </summary>
        E_MFL_ALL = 0,//全部
        E_MFT_SELF = 1,//自选
        E_MFT_LATEST = 2//最近（仅过滤大盘快讯类消息）
    }
}
