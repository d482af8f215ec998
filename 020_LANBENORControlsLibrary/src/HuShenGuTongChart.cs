namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 沪深港通资金图, in the place TopChart gives it in the limit-up panel (015 DailyLimitStarePanel): the view
    /// model holds no Stock Connect series, so it draws the one it has for that place, the minute trend of
    /// yesterday's limit-up stocks today (MarketStrengthChartVm.TodaySeriesCollection), and its latest value.
    /// </summary>
    public class HuShenGuTongChart : MarketStrengthPartChart
    {
        public HuShenGuTongChart()
            : base(nameof(MarketStrengthChartVm.TodaySeriesCollection), nameof(MarketStrengthChartVm.TodayLabels), null,
                  (nameof(MarketStrengthChartVm.TodayValue), nameof(MarketStrengthChartVm.TodayValueColor)))
        {
        }
    }
}
