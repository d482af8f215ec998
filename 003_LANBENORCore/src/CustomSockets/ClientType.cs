namespace LANBENOR.Core.CustomSockets
{
    /// <summary>
    /// 连接所用服务器的类别
    /// </summary>
    public enum ClientType
    {
        /// <summary>
        /// 主服务器
        /// </summary>
        Primary,
    }
}
