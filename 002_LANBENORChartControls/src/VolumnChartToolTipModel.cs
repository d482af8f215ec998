namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 成交量提示的数据：总量、主动量、被动量
    /// </summary>
    public class VolumnChartToolTipModel
    {
        public VolumnChartToolTipModel(int total)
        {
            Total = total;
        }

        public int Total { get; set; }

        public int Active { get; set; }

        public int Passtive { get; set; }
    }
}
