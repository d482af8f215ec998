namespace LANBENOR.Model
{
    /// <summary>
    /// 执行回报类型。
    /// </summary>
	public enum ExecType
	{
        /// <summary>
        /// Most values reuse the OrderStatus numbers, so a cast between the two enums keeps its
        /// meaning for those states. The others are offset from OrderStatus_Expired (12): Trade =
        /// 15, OrderStatus = 18 and CancelRejected = 19. They must stay clear of every OrderStatus
        /// value.
        /// </summary>
        ExecType_Unknown = 0,

        /// <summary>
        /// 已报。
        /// </summary>
        ExecType_New = OrderStatus.OrderStatus_New,

        /// <summary>
        /// 已撤。
        /// </summary>
        ExecType_Canceled = OrderStatus.OrderStatus_Canceled,

        /// <summary>
        /// 待撤。
        /// </summary>
        ExecType_PendingCancel = OrderStatus.OrderStatus_PendingCancel,

        /// <summary>
        /// 已拒绝。
        /// </summary>
        ExecType_Rejected = OrderStatus.OrderStatus_Rejected,

        /// <summary>
        /// （停牌）未报。
        /// </summary>
        ExecType_Suspended = OrderStatus.OrderStatus_Suspended,

        /// <summary>
        /// 待报。
        /// </summary>
        ExecType_PendingNew = OrderStatus.OrderStatus_PendingNew,

        /// <summary>
        /// 已过期。
        /// </summary>
        ExecType_Expired = OrderStatus.OrderStatus_Expired,

        /// <summary>
        /// 成交。
        /// </summary>
        ExecType_Trade = (3 + OrderStatus.OrderStatus_Expired),

        /// <summary>
        /// 委托状态。
        /// </summary>
        ExecType_OrderStatus = (6 + OrderStatus.OrderStatus_Expired),

        /// <summary>
        /// 撤单被拒绝。
        /// </summary>
        ExecType_CancelRejected = (7 + OrderStatus.OrderStatus_Expired),
	}
}
