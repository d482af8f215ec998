namespace LANBENOR.Model
{
    /// <summary>
    /// 登录状态
    /// </summary>
    public enum LoginStatusEnum
    {
        /// <summary>
        /// 成功
        /// </summary>
        Success,
        /// <summary>
        /// 失败
        /// </summary>
        Failure
    }
}
