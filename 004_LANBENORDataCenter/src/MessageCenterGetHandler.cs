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
        EndCallAuction = 4,

        /// <summary>
        /// 收盘（Close 的另一写法）
        /// </summary>
        Closed = Close,

        /// <summary>
        /// 停市
        /// </summary>
        ShutDown = 5,

        /// <summary>
        /// 板块开盘前
        /// </summary>
        BK_OpenBefore = 6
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
        Reconnected = 3,

        /// <summary>
        /// 请求返回的刷新（Refresh 的另一写法）
        /// </summary>
        Requested = Refresh,

        /// <summary>
        /// 初始化数据
        /// </summary>
        InitData = 4,

        /// <summary>
        /// 消息数达到上限
        /// </summary>
        MaxMsg = 5
    }
}
