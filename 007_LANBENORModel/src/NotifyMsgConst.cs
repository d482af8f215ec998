namespace LANBENOR.Model
{
    /// <summary>
    /// Messenger 消息令牌：个人信息变更通知
    /// </summary>
    public static class NotifyMsgConst
    {
        public const string UserInfo_RefreshName = nameof(UserInfo_RefreshName);

        public const string UserInfo_ChangedHeadImg = nameof(UserInfo_ChangedHeadImg);
    }
}
