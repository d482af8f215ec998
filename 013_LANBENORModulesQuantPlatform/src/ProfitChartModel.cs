/*
 * Holds one trading day's point for a profit chart: the day as text plus strategy, benchmark and
 * daily win/loss earnings.
 */
using System;

namespace LANBENOR.Modules.QuantPlatform

{
    public class ProfitChartModel
    {
        public ProfitChartModel()
        {

        }

        public String TradingDay { get; set; }

        public double Earnings { get; set; }
        public double BenchEarnings { get; set; }
        public double DailyWinLossEarnings { get; set; }
    }
}
