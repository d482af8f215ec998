namespace LANBENOR.Model
{
    /// <summary>
    /// 委托拒绝原因。
    /// </summary>
	public enum OrderRejectReason
	{
        /// <summary>
        /// 未知。
        /// </summary>
        OrderRejectReason_Unknown = 0,

        /// <summary>
        /// 未通过风控检查（黑名单，监控经济指标等）。
        /// </summary>
        OrderRejectReason_RiskRuleCheckFailed = 1,

        /// <summary>
        /// 资金不足。
        /// </summary>
        OrderRejectReason_NoEnoughCash = 2,

        /// <summary>
        /// （卖出、备兑开仓、备兑平仓）持仓不足。
        /// </summary>
        OrderRejectReason_NoEnoughPosition = 3,

        /// <summary>
        /// 账户ID不存在。
        /// </summary>
        OrderRejectReason_IllegalAccountId = 4,

        /// <summary>
        /// 策略ID不存在。
        /// </summary>
        OrderRejectReason_IllegalStrategyId = 5,

        /// <summary>
        /// 标的代码不存在。
        /// </summary>
        OrderRejectReason_IllegalSymbol = 6,

        /// <summary>
        /// 超过最小最大交易量等。
        /// </summary>
        OrderRejectReason_IllegalVolume = 7,

        /// <summary>
        /// 价格不合理。
        /// </summary>
        OrderRejectReason_IllegalPrice = 8,

        /// <summary>
        /// 账户已经被禁用。
        /// </summary>
        OrderRejectReason_AccountDisabled = 10,

        /// <summary>
        /// 账户已经掉线。
        /// </summary>
        OrderRejectReason_AccountDisconnected = 11,

        /// <summary>
        /// 账户未登录（掉线）。
        /// </summary>
        OrderRejectReason_AccountLoggedout = 12,

        /// <summary>
        /// 非交易时间（集合竞价时间段以外的下单等）。
        /// </summary>
        OrderRejectReason_NotInTradingSession = 13,

        /// <summary>
        /// 不支持的订单类型。
        /// </summary>
        OrderRejectReason_OrderTypeNotSupported = 14,

        /// <summary>
        /// 节流情况（报撤单次数过多）。
        /// </summary>
        OrderRejectReason_Throttle = 15,
	}
}
