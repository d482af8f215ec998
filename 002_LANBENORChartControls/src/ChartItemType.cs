namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 图表数据集的类型
    /// </summary>
    public enum ChartItemType
    {
        Stock = 0
    }
}
