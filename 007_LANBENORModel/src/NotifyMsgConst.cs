/*
 * Provides two message tokens: UserInfo_RefreshName is its own name through nameof, and the
 * head-image token is read once from StringResources when the type initializes.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// Messenger 消息令牌：个人信息变更通知
    /// </summary>
    public static class NotifyMsgConst
    {
        public const string UserInfo_RefreshName = nameof(UserInfo_RefreshName);

        /// <summary>
        /// 头像已改：主窗口以隐藏键 2132798713 注册（ChangeUserInfo），发送端用同一个键
        /// </summary>
        public static readonly string UserInfo_ChangedHeadImg = LANBENOR.Core.StringResources.dd(2132798713);
    }
}
