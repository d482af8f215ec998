namespace LANBENOR.Model
{
    /// <summary>
    /// 撤单拒绝原因。
    /// <para>E：交易被券商拒绝。</para>
    /// <para>P：输入已被系统服务器拒绝。</para>
    /// </summary>
	public enum CancelOrderRejectReason
	{
        /// <summary>
        /// 委托已完成（已成、已撤、已拒绝）。
        /// </summary>
        CancelOrderRejectReason_OrderFinalized = 101,

        /// <summary>
        /// 撤单中无此委托。
        /// </summary>
        CancelOrderRejectReason_UnknownOrder = 102,

        /// <summary>
        /// 不支持的撤单方式，比如一次发给系统的多个待撤委托不属于同一个broker。
        /// </summary>
        CancelOrderRejectReason_BrokerOption = 103,

        /// <summary>
        /// 委托已经在等待撤单中。
        /// </summary>
        CancelOrderRejectReason_AlreadyInPendingCancel = 104,
	}
}
