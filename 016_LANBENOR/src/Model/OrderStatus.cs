namespace LANBENOR.Model
{
    /// <summary>
    /// 委托订单当前状态。
    /// </summary>
	public enum OrderStatus
	{
        /// <summary>
        /// 未知。
        /// </summary>
        OrderStatus_Unknown = 0,

        /// <summary>
        /// 已报。
        /// </summary>
        OrderStatus_New = 1,

        /// <summary>
        /// 部成。
        /// </summary>
        OrderStatus_PartiallyFilled = 2,

        /// <summary>
        /// 全成。
        /// </summary>
        OrderStatus_Filled = 3,

        /// <summary>
        /// 已撤。
        /// </summary>
        OrderStatus_Canceled = 5,

        /// <summary>
        /// 待撤。
        /// </summary>
        OrderStatus_PendingCancel = 6,

        /// <summary>
        /// 已拒绝。
        /// </summary>
        OrderStatus_Rejected = 8,

        /// <summary>
        /// （停牌）未报。
        /// </summary>
        OrderStatus_Suspended = 9,

        /// <summary>
        /// 待报。
        /// </summary>
        OrderStatus_PendingNew = 10,

        /// <summary>
        /// 已过期。
        /// </summary>
        OrderStatus_Expired = 12,
	}
}
