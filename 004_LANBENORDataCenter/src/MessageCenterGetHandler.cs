namespace LANBENOR.DataCenter
{
    /// <summary>
    /// Market trading phases. The numeric values are fixed and run from 0 to 4.
    /// </summary>
    public enum MarketStatus
    {
        /// <summary>
        /// 闭市
        /// </summary>
        Close = 0,

        /// <summary>
        /// 开市
        /// </summary>
        Open = 1,

        /// <summary>
        /// 开始集合竞价
        /// </summary>
        StartCallAuction = 2,

        /// <summary>
        /// 集合竞价
        /// </summary>
        CallAuction = 3,

        /// <summary>
        /// 结束集合竞价
        /// </summary>
        EndCallAuction = 4
    }

    /// <summary>
    /// Why the message center reloaded. This lets listeners tell a server push apart from a
    /// reconnect.
    /// </summary>
    public enum MsgCenterRefreshType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,

        /// <summary>
        /// 刷新数据
        /// </summary>
        Refresh = 1,

        /// <summary>
        /// 推送刷新
        /// </summary>
        Pushed = 2,

        /// <summary>
        /// 重连刷新
        /// </summary>
        Reconnected = 3
    }
}
