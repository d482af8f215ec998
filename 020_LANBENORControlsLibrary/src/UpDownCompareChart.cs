namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 涨跌对比图: the rising and falling counts over the day (MarketStrengthChartVm.UpDownCompared) and
    /// the latest of them.
    /// </summary>
    public class UpDownCompareChart : MarketStrengthPartChart
    {
        public UpDownCompareChart()
            : base(nameof(MarketStrengthChartVm.UpDownCompared), null, nameof(MarketStrengthChartVm.UpDownCompareXFormatter),
                  (nameof(MarketStrengthChartVm.UpDownCompared_Up), ConvertConst.upColor), (nameof(MarketStrengthChartVm.UpDownCompared_Down), ConvertConst.downColor))
        {
        }
    }
}
