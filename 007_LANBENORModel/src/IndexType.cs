namespace LANBENOR.Model
{
    /// <summary>
    /// 指标类型
    /// </summary>
    public enum IndexType
    {
        /// <summary>
        /// 系统指标
        /// </summary>
        System = 0,
        /// <summary>
        /// 自定义指标
        /// </summary>
        Custom = 1,
        /// <summary>
        /// 扣分指标
        /// </summary>
        Fee = 2,

        /// <summary>
        /// 条件选股
        /// </summary>
        Condition = 3,
        自定义指标 = Custom,
        /// <summary>
        /// 函数
        /// </summary>
        函数 = 4,
        // Spellings the chart code uses: built-in (system) indexes and formula (custom) indexes.
        SYSTEMINDEX = System,
        DefaultFormula = System,
        FORMULAINDEX = Custom,
        CustomFormula = Custom
    }
}
