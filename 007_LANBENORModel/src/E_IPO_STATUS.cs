namespace LANBENOR.Model
{
    /// <summary>
    /// 华炎IPO状态
    /// </summary>
    public enum E_IPO_STATUS
    {
        /// <summary>
        /// Zero selects every status and is not a status of its own, so do not store it as one
        /// IPO's state.
        /// </summary>
        E_IPO_ALL = 0,
        /// <summary>
        /// 未发行
        /// </summary>
        E_IPO_FUTURE = 1,
        /// <summary>
        /// 发行中
        /// </summary>
        E_IPO_DOING = 2,
        /// <summary>
        /// 已发行待上市
        /// </summary>
        E_IPO_GOING_PUB = 3,
        /// <summary>
        /// 已上市
        /// </summary>
        E_IPO_ALREADY_PUB = 4,
        /// <summary>
        /// 在中签缴款
        /// </summary>
        E_IPO_LOT_NUMBER = 5,
        /// <summary>
        /// 已缴款
        /// </summary>
        E_IPO_PAY_IN = 6,
    }
}
