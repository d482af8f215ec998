namespace LANBENOR.Model
{
    /// <summary>
    /// 登录类型
    /// </summary>
    public enum LoginType
    {
        /// <summary>
        /// 普通登录
        /// </summary>
        Normal,
        /// <summary>
        /// 三方登录
        /// </summary>
        Third,
        /// <summary>
        /// 扫码登录
        /// </summary>
        QR,
        /// <summary>
        /// 消息登录
        /// </summary>
        Message,
        /// <summary>
        /// 刷新token登录
        /// </summary>
        RefreshToken
    }
}
