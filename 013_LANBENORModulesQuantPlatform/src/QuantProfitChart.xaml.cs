/*
 * Asks the quant market service for a strategy's earnings on one trading date and shows the result
 * as a profit chart with summary, or a no-data message. GetStragetyData builds the request and
 * hands the callback's payload to SetData, while errors and empty payloads go to ShowNoData. Both
 * paths change visibility through Dispatcher.InvokeAsync, so the controls are updated on the
 * control's UI thread whichever thread the service callback arrives on. The chart, summary panel
 * and no-data text are always toggled together, so exactly one state is visible.
 */
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// QuantProfitChart.xaml 的交互逻辑
    /// </summary>
    public partial class QuantProfitChart : UserControl, IStragetyTabInfo
    {
        private string _profitChartInfos = "ProfitChartInfos";

        public QuantProfitChart()
        {
            InitializeComponent();
        }

        public void GetStragetyData(int iTradingDate, string sStrategyId)
        {
            var profitReq = new EarningsInfoReq()
            {
                iTradingDate = iTradingDate,
                sStrategyId = sStrategyId
            };
            DataCenterContext.Get<IQuantMarketService>().GetEarningsInfoAsync(profitReq, result =>
            {
                // A missing result and any non-zero ErrorCode are both treated as no data; only
                // ErrorCode 0 reaches SetData.
                if (result == null || result.ErrorCode != 0)
                {
                    ShowNoData();
                    return;
                }
                EarningsInfoRsp data = result.Data;
                SetData(data);
            });
        }

        public void SetData(EarningsInfoRsp reulst)
        {
            if (reulst != null)
            {
                var earningPeriod = reulst.mpEarningPeriod;
                // The chart fill and the visibility switch are queued together, so the chart is
                // never shown before its data is set.
                Dispatcher.InvokeAsync(() =>
                {
                    // Strategy earnings and benchmark earnings are passed as the two series of the
                    // same chart.
                    profitChart.SetChartData(reulst.vEarnings, reulst.vBenchEarnings);
                    noDataText.Visibility = Visibility.Collapsed;
                    summaryPanel.Visibility = Visibility.Visible;
                    profitChart.Visibility = Visibility.Visible;
                });
            }
            else
            {
                ShowNoData();
            }
        }
        /// <summary>
        /// Reverses SetData's visibility: the no-data text is shown and the summary and chart are
        /// collapsed.
        /// </summary>
        private void ShowNoData()
        {
            Dispatcher.InvokeAsync(() =>
            {
                noDataText.Visibility = Visibility.Visible;
                summaryPanel.Visibility = Visibility.Collapsed;
                profitChart.Visibility = Visibility.Collapsed;
            });
        }
    }
}
