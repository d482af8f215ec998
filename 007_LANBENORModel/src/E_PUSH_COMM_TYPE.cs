namespace LANBENOR.Model
{
    /// <summary>
    /// 推送的社区类消息分类
    /// </summary>
    public enum E_PUSH_COMM_TYPE
    {
        /// <summary>
        /// The names do not match their comments, so the comment describes the number's meaning.
        /// Check by value.
        /// </summary>
        E_PCT_FEED = 0,	//广播通知 有更新
        E_PCT_LIKE = 1,	//私信未读变化
        E_PCT_COMMENT = 2,	//系统通知，聊天室系统通知/跟踪消息
        E_PCT_INIT = 3,	//属性初始化，科目 / 角色
        E_PCT_ADJUST = 4,	//角色调配 删除角色的方式暂时不用推送
        E_PCT_PO_FEED  = 5,//发帖
        E_PCT_PO_COMMENT  = 6//发帖评论
    }
}
