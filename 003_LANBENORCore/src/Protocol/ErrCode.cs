namespace LANBENOR.Core.Protocol
{
    /// <summary>
    /// 账号服务的错误码（与 Author2StatusEnum 不重号）
    /// </summary>
    public static class ErrCode
    {
        /// <summary>
        /// 游客账号不能修改资料
        /// </summary>
        public const int ERR_GUEST_ACCOUNT_CANT_UPDATE = 18303;
    }
}
