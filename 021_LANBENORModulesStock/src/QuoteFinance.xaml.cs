/*
 * Shows a security's financial summary in four bound groups: key indicators, income statement,
 * balance sheet and cash flow. The constructor fills every cell with "--". When the security code
 * changes, SetData resets the cells, issues a new request token and starts four independent
 * chains. Each chain asks the F10 service for the latest report date of one kind, then for that
 * statement at that date. Every callback checks the response's sign against the current token,
 * then writes fixed cells through the dispatcher, so the cell positions built by GnerateEmpytData
 * must stay in step with those writes.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Modules.Stock.Model;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Media;
namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 行情财务
    /// </summary>
    public partial class QuoteFinance : UserControl
    {
        /// <summary>
        /// Token issued for each new security; every request in SetData carries it, and each
        /// callback goes on only when the response's sign equals the current value, so replies for
        /// a security shown earlier are dropped.
        /// </summary>
        public string RequestGuid { get; private set; }
        /// <summary>
        /// Last quote accepted by SetData; only its code is read, to skip repeat calls for the same
        /// security.
        /// </summary>
        SecQuote _quote;
        /// <summary>
        /// Bound list of the four groups, by position: 0 key indicators, 1 income statement, 2
        /// balance sheet, 3 cash flow. The SetData callbacks write by these indices and by child
        /// index, so they depend on the layout GnerateEmpytData builds (3, 6, 4 and 3 children).
        /// </summary>
        public ObservableCollection<QuoteFinanceModel> DataSource { get; set; } = new ObservableCollection<QuoteFinanceModel>();
        public QuoteFinance()
        {
            InitializeComponent();
            // Bindings in the XAML resolve against the control itself, so DataSource is reachable
            // without a separate view model.
            this.DataContext = this;
            // The placeholders must exist before any callback runs, because the callbacks index
            // DataSource[0] to [3] and their children without bounds checks.
            GnerateEmpytData();
        }

        /// <summary>
        /// A null quote is ignored, and a quote with the same code as the current one starts no
        /// reload, so repeated calls for one security cost nothing. The four request chains run
        /// independently and may finish in any order; each writes only its own cells.
        /// </summary>
        public void SetData(SecQuote quote)
        {
            if (quote != null)
            {
                // On the first call _quote is null, so the comparison is null against the code and
                // the block runs for any quote whose code is not null.
                if (_quote?.sDtSecCode != quote.sDtSecCode)
                {
                    // Resets every cell to "--" so values of the previous security don't linger
                    // while the new requests are in flight; this also replaces the group objects
                    // in DataSource.
                    GnerateEmpytData();
                    // Fresh token in "N" format (32 hex digits, no hyphens), assigned before any
                    // request is sent so every callback compares against it.
                    RequestGuid = Guid.NewGuid().ToString("N");
                    this.qss.SetData(quote);
                    _quote = quote;


                    // First chain: fetch the latest report date with kind 1, then the main
                    // indicators for that date. It is the only chain that sets the title.
                    DataCenterContext.Get<IHttpF10Service>().GetReportDate(quote.sDtSecCode, 1, RequestGuid, 1, (singleData) =>
                    {
                        ReportDate reportDate = singleData?.data;
                        // A null response, or one whose sign differs from the current token, ends
                        // the chain here.
                        if (singleData != null && this.RequestGuid.Equals(singleData.sign))
                        {
                            if (reportDate?.rows != null && reportDate.rows.Count > 0)
                            {
                                // Only the first row's date is used; if rows is null or empty,
                                // nothing more is requested and the cells stay "--".
                                string t = reportDate.rows[0].reportdate;
                                // Runs before the indicator request, so the title can appear even
                                // if the indicators never arrive.
                                SetTitle(t);
                                DataCenterContext.Get<IHttpF10Service>().GetMainIndicator(quote.sDtSecCode, t, RequestGuid, 1, (singleDataM) =>
                                   {
                                       if (singleDataM != null && this.RequestGuid.Equals(singleDataM.sign) && singleDataM.data != null)
                                       {
                                           if (singleDataM.data.rows?.Count > 0)
                                           {
                                               MainIndicatorRowsItem d = singleDataM.data.rows[0];
                                               // Cell writes are queued on the control's dispatcher
                                               // so they run on the UI thread, whatever thread
                                               // delivered the callback.
                                               this.Dispatcher?.BeginInvoke(new Action(() =>
                                               {
                                                   var a = this.DataSource[0];
                                                   // Each cell shows "--" when IsNull reports true,
                                                   // otherwise the converted text plus a unit: 元 for
                                                   // the per-share amounts and % for the return ratio.
                                                   // The key indicators always use the neutral brush.
                                                   a.Children[0].Text = d.epsjb.IsNull() ? "--" : d.epsjb.ConvertToChineseUnitNumber() + "元";
                                                   a.Children[0].ValueBrush = ConvertConst.normalColor;
                                                   a.Children[1].Text = d.bps.IsNull() ? "--" : d.bps.ConvertToChineseUnitNumber() + "元";
                                                   a.Children[1].ValueBrush = ConvertConst.normalColor;
                                                   a.Children[2].Text = d.roejq.IsNull() ? "--" : d.roejq.ConvertToChineseUnitNumber() + "%";
                                                   a.Children[2].ValueBrush = ConvertConst.normalColor;


                                                   // The growth rates from the indicator response go
                                                   // into the income statement group, children 3 to 5.
                                                   // The second chain fills children 0 to 2 of the same
                                                   // group, so the two chains share this group but
                                                   // never the same cell.
                                                   a = this.DataSource[1];
                                                   a.Children[3].Text = d.ystz.IsNull() ? "--" : d.ystz.ConvertToChineseUnitNumber() + "%";
                                                   // Growth cells are coloured by sign through
                                                   // GetColor: "-4.1" gives the down brush, "12.5" the
                                                   // up brush, and a null value the neutral one.
                                                   a.Children[3].ValueBrush = GetColor(d.ystz);
                                                   a.Children[4].Text = d.sjltz.IsNull() ? "--" : d.sjltz.ConvertToChineseUnitNumber() + "%";
                                                   a.Children[4].ValueBrush = GetColor(d.sjltz);
                                                   a.Children[5].Text = d.sjlktz.IsNull() ? "--" : d.sjlktz.ConvertToChineseUnitNumber() + "%";
                                                   a.Children[5].ValueBrush = GetColor(d.sjlktz);
                                               }));
                                           }
                                       }
                                   });
                            }
                        }
                    });

                    // Second chain: report date with kind 2, then the income statement for that
                    // date. GetIncomeStatement takes the token as its fourth argument, while
                    // GetMainIndicator takes it as the third.
                    DataCenterContext.Get<IHttpF10Service>().GetReportDate(quote.sDtSecCode, 2, RequestGuid, 1, (singleData) =>
                     {
                         ReportDate reportDate = singleData?.data;
                         if (singleData != null && this.RequestGuid.Equals(singleData.sign))
                         {
                             if (reportDate?.rows != null && reportDate.rows.Count > 0)
                             {
                                 string t = reportDate.rows[0].reportdate;
                                 DataCenterContext.Get<IHttpF10Service>().GetIncomeStatement(quote.sDtSecCode, t, 1, RequestGuid, (singleDataM) =>
                                {
                                    if (singleDataM != null && this.RequestGuid.Equals(singleDataM.sign) && singleDataM.data != null)
                                    {
                                        if (singleDataM.data.rows?.Count > 0)
                                        {
                                            IncomeStatement d = singleDataM.data.rows[0];
                                            this.Dispatcher?.BeginInvoke(new Action(() =>
                                            {
                                                // Fills revenue, parent net profit and kcfjcxsyjlr
                                                // into children 0 to 2 of the income group, all in 元
                                                // with the neutral brush.
                                                var a = this.DataSource[1];
                                                a.Children[0].Text = d.totaloperatereve.IsNull() ? "--" : d.totaloperatereve.ConvertToChineseUnitNumber() + "元";
                                                a.Children[0].ValueBrush = ConvertConst.normalColor;
                                                a.Children[1].Text = d.parentnetprofit.IsNull() ? "--" : d.parentnetprofit.ConvertToChineseUnitNumber() + "元";
                                                a.Children[1].ValueBrush = ConvertConst.normalColor;
                                                a.Children[2].Text = d.kcfjcxsyjlr.IsNull() ? "--" : d.kcfjcxsyjlr.ConvertToChineseUnitNumber() + "元";
                                                a.Children[2].ValueBrush = ConvertConst.normalColor;
                                            }));
                                        }
                                    }
                                });
                             }
                         }
                     });

                    // Third chain: report date with kind 3, then the balance sheet for that date;
                    // fills all four cells of group 2.
                    DataCenterContext.Get<IHttpF10Service>().GetReportDate(quote.sDtSecCode, 3, RequestGuid, 1, (singleData) =>
                     {
                         ReportDate reportDate = singleData?.data;
                         if (singleData != null && this.RequestGuid.Equals(singleData.sign))
                         {
                             if (reportDate?.rows != null && reportDate.rows.Count > 0)
                             {
                                 string t = reportDate.rows[0].reportdate;
                                 DataCenterContext.Get<IHttpF10Service>().GetAssetsAndLiabilities(quote.sDtSecCode, t, 1, RequestGuid, (singleDataM) =>
                                {
                                    if (singleDataM != null && this.RequestGuid.Equals(singleDataM.sign) && singleDataM.data != null)
                                    {
                                        if (singleDataM.data.rows?.Count > 0)
                                        {
                                            AssetsAndLiabilitiesRowsItem d = singleDataM.data.rows[0];
                                            this.Dispatcher?.BeginInvoke(new Action(() =>
                                            {
                                                var a = this.DataSource[2];
                                                a.Children[0].Text = d.sumasset.IsNull() ? "--" : d.sumasset.ConvertToChineseUnitNumber() + "元";
                                                a.Children[0].ValueBrush = ConvertConst.normalColor;
                                                a.Children[1].Text = d.sumliab.IsNull() ? "--" : d.sumliab.ConvertToChineseUnitNumber() + "元";
                                                a.Children[1].ValueBrush = ConvertConst.normalColor;
                                                a.Children[2].Text = d.sumshequity.IsNull() ? "--" : d.sumshequity.ConvertToChineseUnitNumber() + "元";
                                                a.Children[2].ValueBrush = ConvertConst.normalColor;
                                                // Only the ratio cell gets a % suffix; the three
                                                // totals get 元. No balance sheet cell is coloured by
                                                // sign.
                                                a.Children[3].Text = d.debtratio.IsNull() ? "--" : d.debtratio.ConvertToChineseUnitNumber() + "%";
                                                a.Children[3].ValueBrush = ConvertConst.normalColor;
                                            }));
                                        }
                                    }
                                });
                             }
                         }
                     });

                    // Fourth chain: report date with kind 4, then the cash flow statement for that
                    // date, filling the three cells of group 3.
                    DataCenterContext.Get<IHttpF10Service>().GetReportDate(quote.sDtSecCode, 4, RequestGuid, 1, (singleData) =>
                     {
                         ReportDate reportDate = singleData?.data;
                         if (singleData != null && this.RequestGuid.Equals(singleData.sign))
                         {
                             if (reportDate?.rows != null && reportDate.rows.Count > 0)
                             {
                                 string t = reportDate.rows[0].reportdate;
                                 DataCenterContext.Get<IHttpF10Service>().GetCashFlow(quote.sDtSecCode, t, 1, RequestGuid, (singleDataM) =>
                                   {
                                       if (singleDataM != null && this.RequestGuid.Equals(singleDataM.sign) && singleDataM.data != null)
                                       {
                                           if (singleDataM.data.rows?.Count > 0)
                                           {
                                               CashFlow d = singleDataM.data.rows[0];
                                               this.Dispatcher?.BeginInvoke(new Action(() =>
                                               {
                                                   var a = this.DataSource[3];
                                                   // Cash flow amounts keep the neutral brush even when
                                                   // negative, unlike the sign colouring GnerateData
                                                   // applies to the same group.
                                                   a.Children[0].Text = d.netoperatecashflow.IsNull() ? "--" : d.netoperatecashflow.ConvertToChineseUnitNumber() + "元";
                                                   a.Children[0].ValueBrush = ConvertConst.normalColor;
                                                   a.Children[1].Text = d.netinvcashflow.IsNull() ? "--" : d.netinvcashflow.ConvertToChineseUnitNumber() + "元";
                                                   a.Children[1].ValueBrush = ConvertConst.normalColor;
                                                   a.Children[2].Text = d.netfinacashflow.IsNull() ? "--" : d.netfinacashflow.ConvertToChineseUnitNumber() + "元";
                                                   a.Children[2].ValueBrush = ConvertConst.normalColor;
                                               }));
                                           }
                                       }
                                   });

                             }
                         }
                     });

                    // QuoteLevelControler decides, for each new code, whether qss is shown or
                    // collapsed. This runs synchronously, before any request has answered.
                    if (QuoteLevelControler.QuoteHeadIsVisible(quote.sDtSecCode))
                    {
                        this.qss.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        this.qss.Visibility = System.Windows.Visibility.Collapsed;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds all four groups from one FinanceRsp instead of the per-statement requests.
        /// Values are shown as received, with no unit conversion. The labels and order differ from
        /// the placeholder layout: here the income group holds revenue, operating profit, net
        /// profit and then three growth rates. result and result.stFinancialAnalysis are read
        /// without null checks, and txtTitle is set directly, so this must run on the UI thread.
        /// </summary>
        private void GnerateData(FinanceRsp result)
        {
            QuoteFinanceModel f1 = new QuoteFinanceModel();
            f1.Lable = "关键指标";
            f1.Children = new List<QuoteSnapshotItemModel>();
            f1.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "每股收益",
                Text = result.stFinancialAnalysis.sEPS.IsNull() ? "--" : result.stFinancialAnalysis.sEPS,
                ValueBrush = GetColor(result.stFinancialAnalysis.sEPS)
            });
            f1.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "每股净资产",
                Text = result.stFinancialAnalysis.sBVPS.IsNull() ? "--" : result.stFinancialAnalysis.sBVPS,
                ValueBrush = GetColor(result.stFinancialAnalysis.sBVPS)
            });
            f1.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "净资产收益率(ROE)",
                Text = result.stFinancialAnalysis.sROE.IsNull() ? "--" : result.stFinancialAnalysis.sROE,
                ValueBrush = GetColor(result.stFinancialAnalysis.sROE)
            });

            QuoteFinanceModel f2 = new QuoteFinanceModel();
            f2.Lable = "利润表";
            f2.Children = new List<QuoteSnapshotItemModel>();
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "营业总收入",
                Text = result.stFinancialAnalysis.sGrossRevenue.IsNull() ? "--" : result.stFinancialAnalysis.sGrossRevenue,
                ValueBrush = GetColor(result.stFinancialAnalysis.sGrossRevenue)
            });
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "营业利润",
                Text = result.stFinancialAnalysis.sOperatingProfit.IsNull() ? "--" : result.stFinancialAnalysis.sOperatingProfit,
                ValueBrush = GetColor(result.stFinancialAnalysis.sOperatingProfit)
            });
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "净利润",
                Text = result.stFinancialAnalysis.sNetProfit.IsNull() ? "--" : result.stFinancialAnalysis.sNetProfit,
                ValueBrush = GetColor(result.stFinancialAnalysis.sNetProfit)
            });
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "营业总收入同比增长",
                Text = result.stFinancialAnalysis.sBusinessRevenueGrowth.IsNull() ? "--" : result.stFinancialAnalysis.sBusinessRevenueGrowth,
                ValueBrush = GetColor(result.stFinancialAnalysis.sBusinessRevenueGrowth)
            });
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "营业利润同比增长",
                Text = result.stFinancialAnalysis.sProfitGrowth.IsNull() ? "--" : result.stFinancialAnalysis.sProfitGrowth,
                ValueBrush = GetColor(result.stFinancialAnalysis.sProfitGrowth)
            });
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "净利润同比增长",
                Text = result.stFinancialAnalysis.sNetGrowth.IsNull() ? "--" : result.stFinancialAnalysis.sNetGrowth,
                ValueBrush = GetColor(result.stFinancialAnalysis.sNetGrowth)
            });

            QuoteFinanceModel f3 = new QuoteFinanceModel();
            f3.Lable = "资产负债表";
            f3.Children = new List<QuoteSnapshotItemModel>();
            // Balance sheet cells use the neutral brush here too, whatever the sign of the value.
            f3.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "资产总计",
                Text = result.stFinancialAnalysis.sTotalAssets.IsNull() ? "--" : result.stFinancialAnalysis.sTotalAssets,
                ValueBrush = ConvertConst.normalColor
            });
            f3.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "负债总计",
                Text = result.stFinancialAnalysis.sTotalLiabilities.IsNull() ? "--" : result.stFinancialAnalysis.sTotalLiabilities,
                ValueBrush = ConvertConst.normalColor
            });
            f3.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "所有者权益总计",
                Text = result.stFinancialAnalysis.sTotalEquities.IsNull() ? "--" : result.stFinancialAnalysis.sTotalEquities,
                ValueBrush = ConvertConst.normalColor
            });
            f3.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "资产负债率",
                Text = result.stFinancialAnalysis.sLEV.IsNull() ? "--" : result.stFinancialAnalysis.sLEV,
                ValueBrush = ConvertConst.normalColor
            });

            QuoteFinanceModel f4 = new QuoteFinanceModel();
            f4.Lable = "现金流表";
            f4.Children = new List<QuoteSnapshotItemModel>();
            f4.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "经营性现金流量",
                Text = result.stFinancialAnalysis.sOperationalCashFlow.IsNull() ? "--" : result.stFinancialAnalysis.sOperationalCashFlow,
                ValueBrush = GetColor(result.stFinancialAnalysis.sOperationalCashFlow)
            });
            f4.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "投资性现金净量净额",
                Text = result.stFinancialAnalysis.sInvestmentCashFlows.IsNull() ? "--" : result.stFinancialAnalysis.sInvestmentCashFlows,
                ValueBrush = GetColor(result.stFinancialAnalysis.sInvestmentCashFlows)
            });
            f4.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "融资性现金净量净额",
                Text = result.stFinancialAnalysis.sFinancingCashFlows.IsNull() ? "--" : result.stFinancialAnalysis.sFinancingCashFlows,
                ValueBrush = GetColor(result.stFinancialAnalysis.sFinancingCashFlows)
            });

            // Clearing and re-adding replaces the group objects. The SetData callbacks look up
            // DataSource by index when they run on the UI thread, so they write into whichever
            // groups are present at that moment.
            this.DataSource.Clear();
            this.DataSource.Add(f1);
            this.DataSource.Add(f2);
            this.DataSource.Add(f3);
            this.DataSource.Add(f4);

            // sUpdateTime is shown as received, whereas SetTitle builds the title from a parsed
            // report date.
            this.txtTitle.Text = result.stFinancialAnalysis.sUpdateTime;
        }

        /// <summary>
        /// Builds the placeholder layout the SetData callbacks rely on: group 0 with 3 cells, group
        /// 1 with 6, group 2 with 4 and group 3 with 3, every cell "--" with the neutral brush.
        /// Adding or reordering cells here shifts the indices those callbacks write to.
        /// </summary>
        void GnerateEmpytData()
        {
            QuoteFinanceModel f1 = new QuoteFinanceModel();
            f1.Lable = "关键指标";
            f1.Children = new List<QuoteSnapshotItemModel>();
            f1.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "基本每股收益",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f1.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "每股净资产",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f1.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "净资产收益率(加权)",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });

            QuoteFinanceModel f2 = new QuoteFinanceModel();
            f2.Lable = "利润表";
            f2.Children = new List<QuoteSnapshotItemModel>();
            // Children 0 to 2 of this group are filled by the income statement chain, and children
            // 3 to 5 by the growth rates from the main indicator chain.
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "营业总收入",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "净利润",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "扣非净利润",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "营业总收入同比增长",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "净利润同比增长",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f2.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "扣非净利润同比增长",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });

            QuoteFinanceModel f3 = new QuoteFinanceModel();
            f3.Lable = "资产负债表";
            f3.Children = new List<QuoteSnapshotItemModel>();
            f3.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "资产总计",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f3.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "负债总计",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f3.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "所有者权益总计",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f3.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "资产负债率",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });

            QuoteFinanceModel f4 = new QuoteFinanceModel();
            f4.Lable = "现金流表";
            f4.Children = new List<QuoteSnapshotItemModel>();
            f4.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "经营性现金流量净额",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f4.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "投资性现金净量净额",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });
            f4.Children.Add(new QuoteSnapshotItemModel()
            {
                Lable = "融资性现金净量净额",
                Text = "--",
                ValueBrush = ConvertConst.normalColor
            });

            // Clearing first keeps the count at four on repeated calls, so the index-based writes
            // always find the same groups.
            this.DataSource.Clear();
            this.DataSource.Add(f1);
            this.DataSource.Add(f2);
            this.DataSource.Add(f3);
            this.DataSource.Add(f4);
        }

        /// <summary>
        /// Picks a brush from the text alone. Null or empty gives the neutral brush; any text
        /// containing "-" gives the down brush; anything else gives the up brush. So "0" and "0.00"
        /// count as up, and a literal "--" would count as down if passed in.
        /// </summary>
        private Brush GetColor(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return ConvertConst.normalColor;
            }
            if (value.Contains("-"))
            {
                return ConvertConst.downColor;
            }
            else
            {
                return ConvertConst.upColor;
            }
        }

        /// <summary>
        /// Turns a report date into the title: the year plus a suffix chosen by month, 3 for 一季报, 6
        /// for 半年报, 9 for 三季报 and 12 for 年报. For month 9 the title becomes the year followed by
        /// 年三季报. Any other month leaves msg empty, so the title is just the year. A string that
        /// fails to parse leaves the title unchanged.
        /// </summary>
        private void SetTitle(string date)
        {
            if (DateTime.TryParse(date, out DateTime d))
            {
                string msg = string.Empty;
                switch (d.Month)
                {
                    case 3:
                        msg = "年一季报";
                        break;
                    case 6:
                        msg = "年半年报";
                        break;
                    case 9:
                        msg = "年三季报";
                        break;
                    case 12:
                        msg = "年年报";
                        break;
                }
                // SetTitle is called from a service callback, so the write goes through the
                // dispatcher to run on the UI thread.
                this.Dispatcher?.BeginInvoke(new Action(() =>
                {
                    this.txtTitle.Text = d.Year + msg;
                }));
            }
        }
    }
}
