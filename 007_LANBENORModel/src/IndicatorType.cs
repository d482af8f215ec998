namespace LANBENOR.Model
{
    /// <summary>
    /// 指标类型
    /// </summary>
    public enum IndicatorType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 技术指标
        /// </summary>
        技术指标 = 1,
        /// <summary>
        /// 条件选股
        /// </summary>
        条件选股 = 2,
        /// <summary>
        /// 策略
        /// </summary>
        自定义技术指标 = 3,
        /// <summary>
        /// 策略
        /// </summary>
        自定义条件选股 = 4,
        选股指标 = 条件选股,
        自定义指标 = 自定义技术指标,
        CustomIndex = 自定义技术指标,
        AdvancedSearchIndex = 自定义条件选股,
        /// <summary>
        /// 自定义函数
        /// </summary>
        自定义函数 = 5
    }
}
