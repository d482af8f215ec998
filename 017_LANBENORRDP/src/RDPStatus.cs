namespace LANBENOR.RDP
{
    /// <summary>
    /// 远程协助状态（RDPInfo.STATUS 和应答上下文 Status 的取值）
    /// </summary>
    public static class RDPStatus
    {
        public const string Connecting = "Connecting";
        public const string Busy = "Busy";
        public const string Close = "Close";
        /// <summary>
        /// 发起方（客户端）正在连接
        /// </summary>
        public const string TC_ProgressConnecting = "TC_ProgressConnecting";
        /// <summary>
        /// 应答方（服务端）正在连接
        /// </summary>
        public const string TS_ProgressConnecting = "TS_ProgressConnecting";
    }
}
