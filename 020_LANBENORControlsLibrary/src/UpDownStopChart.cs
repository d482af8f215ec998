namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 涨跌停图: the limit-up and limit-down counts over the day (MarketStrengthChartVm.UpDownStop) and
    /// the latest of them.
    /// </summary>
    public class UpDownStopChart : MarketStrengthPartChart
    {
        public UpDownStopChart()
            : base(nameof(MarketStrengthChartVm.UpDownStop), null, nameof(MarketStrengthChartVm.UpDownCompareXFormatter),
                  (nameof(MarketStrengthChartVm.UpDownStop_Up), ConvertConst.upColor), (nameof(MarketStrengthChartVm.UpDownStop_Down), ConvertConst.downColor))
        {
        }
    }
}
