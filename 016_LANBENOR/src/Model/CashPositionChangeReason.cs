namespace LANBENOR.Model
{
    /// <summary>
    /// 账户资金的变更原因
    /// </summary>
	public enum CashPositionChangeReason
	{
        /// <summary>
        /// 未知原因
        /// </summary>
        CashPositionChangeReason_Unknown = 0,

        /// <summary>
        /// 交易
        /// </summary>
        CashPositionChangeReason_Trade = 1,

        /// <summary>
        /// 出入金
        /// </summary>
        CashPositionChangeReason_Inout = 2,
	}
}
