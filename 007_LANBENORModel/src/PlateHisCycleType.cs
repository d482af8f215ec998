namespace LANBENOR.Model
{
    /// <summary>
    /// 周期类型
    /// </summary>
    public enum PlateHisCycleType
    {
        /// <summary>
        /// 周
        /// </summary>
        E_CYCLE_WEEK,
        /// <summary>
        /// 月
        /// </summary>
        E_CYCLE_MONTH,
        /// <summary>
        /// 半年
        /// </summary>
        E_CYCLE_HALF_YEAR,
        /// <summary>
        /// 年
        /// </summary>
        E_CYCLE_YEAR,
    }
}
