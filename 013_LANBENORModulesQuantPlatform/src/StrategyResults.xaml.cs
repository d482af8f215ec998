/*
 * Shows one backtest result. HandleBackResult fills the summary rows and the available-funds text,
 * then passes the same BackResult to every tab whose content implements IStrategyResult. The
 * summary update is posted to the UI dispatcher, so it can run after the tab pages, which are
 * called directly. The current asset and the available balance both come from the cash record of
 * the last entry in stOneDay. ExportResult sends an export name to one child page, and
 * CreateColItem turns each indicator into a formatted, coloured row for dataRow.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// StrategyResults.xaml 的交互逻辑
    /// </summary>
    public partial class StrategyResults : UserControl, IStrategyResult
    {
        public StrategyResults()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 接收回测结果并更新到
        /// </summary>
        /// <param name="backResult"></param>
        public void HandleBackResult(BackResult backResult)
        {
            // A null result leaves the summary and every tab unchanged.
            if (backResult == null)
            {
                return;
            }
            // This only queues the summary refresh, so the tab loop below may finish before it
            // runs.
            updateDetailList(backResult);
            foreach (TabItem item in tabControl.Items)
            {
                // Tabs whose content does not implement IStrategyResult are skipped, and each
                // matching page receives the same result object.
                if (item.Content is IStrategyResult stragetyResult)
                {
                    stragetyResult.HandleBackResult(backResult);
                }
            }
        }

        /// <summary>
        /// 导出数据结果
        /// </summary>
        /// <param name="name"></param>
        public void ExportResult(string name)
        {
            // Names are compared case-sensitively. A name that matches none of these branches
            // exports nothing and shows no message.
            if (name.Equals("AvaliTendency"))
            {
                availTendency.ExportResult();//账户可用资金
                return;
            }
            if (name.Equals("TradingRecoud"))
            {
                transactionDetailsPage.ExportResult();//单笔交易情况表
                return;
            }
            if (name.Equals("DailyPosition"))
            {
                dailyPositionPage.ExportResult();//每日持仓情况
                return;
            }
            if (name.Equals("OutputLog"))
            {
                outputLog.ExportResult();//输出
                return;
            }
            if ("AccumulativeProfit".Equals(name))
            {
                accumulativeProfit.ExportResult();//累计收益率
                return;
            }
        }

        /// <summary>
        /// 获焦，主要解决键盘无法上下移动列表Item
        /// </summary>
        public void SetFocus()
        {
            // Only the cumulative return page receives focus here.
            accumulativeProfit.SetFocus();
        }

        /// <summary>
        /// All work is posted with BeginInvoke, so the caller does not wait for it. The summary
        /// rows are rebuilt before the balance text is set.
        /// </summary>
        private void updateDetailList(BackResult e)
        {
            if (e == null)
            {
                return;
            }
            Dispatcher.BeginInvoke(new Action(() =>
            {
                updateStrategyInfo(e);
                var vcOneday = e.stOneDay;
                if (vcOneday != null)
                {
                    // Only the last day's cash balance is shown. If stOneDay is empty or that day
                    // has no cash record, the text keeps its previous value.
                    var onedayInfo = vcOneday.LastOrDefault();
                    var cash = onedayInfo?.stCash;
                    if (cash != null)
                    {
                        textBlock_available.Text = string.Format(Constants.MONEY_NUM_FORMAT_DISPLAY, cash.balance);
                    }
                }
            }));
        }

        /// <summary>
        /// Rebuilds the whole row list and replaces dataRow's sources in one call. Without
        /// stIndicate nothing is rebuilt and the old rows stay.
        /// </summary>
        private void updateStrategyInfo(BackResult e)
        {
            if (e == null || e.stIndicate == null)
            {
                return;
            }
            var items = new List<CollapsibleItemModel>();
            var indicate = e.stIndicate;
            var dataFormatPercent = "{0:P2}";
            var dataFormatNum = "{0:F2}";
            // This stays 0 when there is no day or no cash record, and it is still shown with the
            // money unit.
            var currentAsset = 0.0;
            var stOneDay = e.stOneDay;
            var lastOrDefault = (stOneDay == null ? null : (stOneDay).LastOrDefault());
            var stCash = lastOrDefault?.stCash;

            if (stCash != null)
            {
                currentAsset = stCash.balance;
            }
            // Rows with isNormalColor true get the neutral key. The rest are red at zero or above
            // and green below zero. The count rows pass no format, so they use the plain double
            // ToString, and 12 shows as "12".
            items = new List<CollapsibleItemModel>()
            {
                CreateColItem("当前资产", currentAsset, true,null,true),
                CreateColItem("策略收益",indicate.pnl_ratio,false,dataFormatPercent),
                CreateColItem("策略年化收益率", indicate.pnl_ratio_annual, false, dataFormatPercent),
                CreateColItem("策略波动率", indicate.risk_ratio, false, dataFormatPercent),
                CreateColItem("基准收益", indicate.bench_ratio, false, dataFormatPercent),
                CreateColItem("最大回撤率", indicate.max_drawdown, true, dataFormatPercent),
                CreateColItem("胜率", indicate.win_ratio, true, dataFormatNum),
                CreateColItem("盈亏比率", indicate.win_loss_ratio, true, dataFormatNum),
                CreateColItem("夏普比率", indicate.sharp_ratio, false, dataFormatNum),
                CreateColItem("Alpha", indicate.alpha, false, dataFormatNum),
                CreateColItem("Beta", indicate.beta, false, dataFormatNum),
                CreateColItem("Sortino比率", indicate.sortino_rate, false, dataFormatPercent),
                CreateColItem("信息比率", indicate.information_ratio, false, dataFormatPercent),
                CreateColItem("开仓次数",indicate.open_count, true),
                CreateColItem("平仓次数",indicate.close_count, true),
                CreateColItem("盈利次数",indicate.win_count, true),
                CreateColItem("亏损次数",indicate.lose_count, true)
            };
            dataRow.SetSources(items);
        }

        /// <summary>
        /// A format string takes priority, needUnit is used only when there is no format, and
        /// otherwise the value's ToString is used. For example, 0.1234 with {0:P2} becomes a
        /// two-decimal percent such as 12.34%. Because isNormalColor is false and 0.1234 &gt;= 0,
        /// its key is RedPrimaryBrush.
        /// </summary>
        public static CollapsibleItemModel CreateColItem(string displayName, double value, bool isNormalColor = false, string format = null, bool needUnit = false)
        {
            var item = new CollapsibleItemModel
            {
                DisplayName = displayName
            };
            if (!string.IsNullOrEmpty(format))
            {
                item.Value = string.Format(format, value);
            }
            else if (needUnit)
            {
                item.Value = NumberExtensions.ToChineseUnitNumber(value) + "元";
            }
            else
            {
                item.Value = value.ToString();
            }

            //红色是正数，绿色是负数
            if (isNormalColor)
            {
                // ResourceKey stores only the resource name, not a brush.
                item.ResourceKey = "DarkWhite";
            }
            else if (value >= 0)
            {
                item.ResourceKey = "RedPrimaryBrush";
            }
            else
            {
                item.ResourceKey = "GreenMinaBrush";
            }
            return item;
        }

        private void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
    }
}
