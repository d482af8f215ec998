namespace LANBENOR.Model
{
    /// <summary>
    /// 指标宿主类型
    /// </summary>
    public enum IndexChartHostType
    {
        /// <summary>
        /// 主图
        /// </summary>
        Master = 0,
        /// <summary>
        /// 副图
        /// </summary>
        Assistant = 1
    }
}
