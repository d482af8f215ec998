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
        RefreshToken,
        // Other spellings.
        NORMAL = Normal,
        PASSWORD = Normal,
        Password = Normal,
        MSG = Message,
        Phone = Message,
        REFRESH = RefreshToken,
        SCANNER = QR,
        Ticket = QR,
        CodeLast = Third,
        QQ = Third,
        Wechat = Third,
        // New members.
        WorkNumber = 5,
        Email = 6,
    }
}
