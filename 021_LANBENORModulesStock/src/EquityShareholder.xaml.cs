/*
 * Shows the shareholder page for one security. When Init gets a new code, it clears every section,
 * issues a fresh RequestGuid and sends four requests through IHttpF10Service: report dates for the
 * top ten tradable holders, end dates for the top ten holders, shareholder counts, and
 * restricted-share lifts. Each callback drops any response whose sign differs from the current
 * RequestGuid, then builds its UI on the dispatcher. For each top-ten section, up to five dates
 * become radio buttons, and the first date's list is fetched straight away. The counts fill a
 * table and a two-series chart, and syncObject guards the tradable buttons and grid rebuilds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.ChartControls;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using LiveCharts;
using LiveCharts.Configurations;
using LiveCharts.Wpf;
using LiveCharts.Defaults;
using LiveCharts.Definitions.Charts;
using System.Windows.Input;
using LANBENOR.ControlsLibrary;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// EquityShareholder.xaml 的交互逻辑
    /// </summary>
    public partial class EquityShareholder : AIF10Content, IStockInfo
    {
        /// <summary>
        /// Static, so one lock is shared by every instance of this control. The tradable callback
        /// takes it and then calls InitTradableData and SetGridData, which take it again; Monitor
        /// locks are reentrant on the same thread, so the nested locks do not block.
        /// </summary>
        private static readonly object syncObject = new object();
        /// <summary>
        /// Holds at most five end dates from the last top-ten-holders response, or an empty list
        /// when that response had no rows. Init's Clear does not reset it.
        /// </summary>
        private List<EndDate> endDates;
        /// <summary>
        /// The tradable counterpart of endDates: at most five report dates.
        /// RefreshTradableShareholders has a parameter with the same name that hides this field
        /// inside that method.
        /// </summary>
        List<EndDate> reportdate;
        private LineSeries series1;
        private LineSeries series2;
        private SolidColorBrush orangle = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F5A623"));
        private SolidColorBrush blue = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#188BE6"));
        /// <summary>
        /// Builds both line series and adds them to the chart once. Every later data load only
        /// refills their Values collections.
        /// </summary>
        public EquityShareholder()
        {
            InitializeComponent();
            // The price series. Its point geometry has zero size and is hidden, so only the line
            // is drawn. It is added first, so it is Series[0], the series MainChart_MouseMove
            // searches for the nearest point.
            series1 = new LineSeries
            {
                Title = "前复权股价（元）",
                Values = new ChartValues<double>(),
                PointGeometrySize = 0,
                PointForeground = orangle,
                StrokeThickness = 1,
                Fill = Brushes.Transparent,
                PointGeometry = DefaultGeometries.Square,
                PointVisibility = Visibility.Hidden,
                Stroke = orangle
            };

            // ScalesYAt = 1 plots the holder counts against the chart's second Y axis. The counts
            // and the prices therefore scale independently instead of sharing one range.
            series2 = new LineSeries
            {
                Title = "股东人数（户）",
                Values = new ChartValues<double>(),
                PointGeometrySize = 0,
                StrokeThickness = 1,
                PointGeometry = DefaultGeometries.Square,
                Fill = Brushes.Transparent,
                ScalesYAt = 1,
                PointForeground = blue,
                Stroke = blue,
                PointVisibility = Visibility.Hidden
            };

            // Order matters: series1 must be at index 0 for the tooltip lookup in
            // MainChart_MouseMove.
            MainChart.Series.Add(series1);
            MainChart.Series.Add(series2);

            // Runs on every Loaded event, so the layout is refreshed each time the control is
            // loaded again.
            Loaded += (sender, args) => { UpdateUcLayout(true); };
        }

        #region IStockInfo 属性接口实现
        public string SecCode { get; set; }
        #endregion IStockInfo 属性接口实现


        /// <summary>
        /// A new 32-hex-digit "N" GUID is made on each code change and passed with every request.
        /// Callbacks compare it with the response's sign, so replies to requests made for an
        /// earlier code are ignored.
        /// </summary>
        public string RequestGuid { get; private set; }


        #region func

        /// <summary>
        /// Acts only when the code actually changes. Calling it again with the same code neither
        /// clears nor refetches. For example, Init("A") then Init("A") sends one set of requests.
        /// Init("A") then Init("") clears the page and renews the GUID, so late replies for "A"
        /// fail the sign check, but it sends no new requests.
        /// </summary>
        public void Init(string secCode)
        {
            if (SecCode != secCode)
            {
                SecCode = secCode;
                Clear();
                RequestGuid = Guid.NewGuid().ToString("N");
                if (string.IsNullOrEmpty(SecCode))
                {
                    return;
                }

                // The four requests are sent without waiting on one another. Their callbacks may
                // arrive in any order, and each one fills only its own section.
                DataCenterContext.Get<IHttpF10Service>().GetTopTenTradableShareholdersReportDate(SecCode, RequestGuid, OnTopTenTradableShareholdersReportCallBack);
                DataCenterContext.Get<IHttpF10Service>().GetTopTenShareholdersEndDate(SecCode, RequestGuid, OnTopTenShareholdersEndDateCallBack);
                DataCenterContext.Get<IHttpF10Service>().GetNumberOfShareholders(SecCode, RequestGuid, OnNumberOfShareholdersCallBack);
                DataCenterContext.Get<IHttpF10Service>().GetLiftingRestrictedShares(SecCode, RequestGuid, OnLiftingRestrictedSharesCallBack);
            }
        }

        /// <summary>
        /// Returns every section to its empty state: button panels at zero height, both top-ten
        /// grids and their no-data tips collapsed, grid rows removed, chart points and date-range
        /// labels cleared, and the restricted-share module hidden. The callbacks append to these
        /// grids without clearing them first, so they depend on this reset having run.
        /// </summary>
        private void Clear()
        {
            //Tradable
            Panel_Tradable.Children.Clear();
            Panel_Tradable.Height = 0;

            GridTopLiuTong.Visibility = Visibility.Collapsed;
            TbTopLiuTongNoTip.Visibility = Visibility.Collapsed;

            Grid_Tradable.Children.Clear();
            Grid_Tradable.RowDefinitions.Clear();

            //Shareholders
            Panel_Shareholders.Children.Clear();
            Panel_Shareholders.Height = 0;

            GridTopGuDong.Visibility = Visibility.Collapsed;
            TbTopGuDongNoTip.Visibility = Visibility.Collapsed;

            Grid_Shareholders.Children.Clear();
            Grid_Shareholders.RowDefinitions.Clear();

            // Clearing the ChartValues removes the plotted points. The X-axis labels stay until
            // the next counts response replaces them.
            series1.Values.Clear();
            series2.Values.Clear();

            TbLeft.Text = "";
            TbRight.Text = "";

            GridPersonData.Children.Clear();
            GridPersonData.ColumnDefinitions.Clear();
            GridPersonData.RowDefinitions.Clear();

            GridPersonDates.Children.Clear();
            GridDateTip.Visibility = Visibility.Collapsed;
            GridPersonDates.Height = 0;
            GridPersonDates.ColumnDefinitions.Clear();
            GridPersonDates.RowDefinitions.Clear();

            //解禁股上限
            GridLimitResult.Children.Clear();
            GridLimitResult.RowDefinitions.Clear();
            LimitModule.Visibility = Visibility.Collapsed;
            UpdateUcLayout(false);
        }

        /// <summary>
        /// Rebuilds the tradable date buttons from reportdate. When the list is empty or null, it
        /// shows the no-data tip and creates no buttons. Otherwise the panel gets height 40 and the
        /// top-ten section becomes visible.
        /// </summary>
        private void InitTradableData()
        {
            lock (syncObject)
            {
                Panel_Tradable.Children.Clear();
                Panel_Tradable.Height = 0;
                if (reportdate?.Count > 0)
                {
                    Panel_Tradable.Height = 40;
                    GridTopLiuTong.Visibility = Visibility.Visible;
                }
                else
                {
                    TbTopLiuTongNoTip.Visibility = Visibility.Visible;
                    return;
                }
                // Entries with an empty report date are skipped. Any other value goes to
                // DateTime.Parse, which throws if the text is not a date. The button text shows
                // only the yyyy-MM-dd part.
                reportdate?.ForEach(rpd =>
                {
                    if (string.IsNullOrEmpty(rpd.reportdate))
                    {
                        return;
                    }
                    RadioButton rb = new RadioButton();
                    rb.GroupName = "Tradable";
                    var d = DateTime.Parse(rpd.reportdate).ToString("yyyy-MM-dd");
                    rb.Content = d;
                    rb.Click += TradableButton_Click;
                    rb.BorderThickness = new Thickness(0);
                    rb.Margin = new Thickness(0, 0, 1, 0);
                    rb.Width = 106;
                    rb.VerticalContentAlignment = VerticalAlignment.Center;
                    rb.HorizontalContentAlignment = HorizontalAlignment.Center;
                    // The raw date string is kept in Tag. TradableButton_Click passes it back to
                    // RefreshTradableShareholders, which parses it again.
                    rb.Tag = rpd.reportdate;
                    rb.Style = this.FindResource("F10_FinaRadioButtonLineTypeBorder") as Style;
                    Panel_Tradable.Children.Add(rb);
                });
            }
        }

        /// <summary>
        /// Runs when the user clicks a tradable date button. It requests the top-ten list for the
        /// date stored in the button's Tag.
        /// </summary>
        private void TradableButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is RadioButton rb)
            {
                RefreshTradableShareholders(rb.Tag.ToString());
            }
        }

        /// <summary>
        /// When rows are present, keeps the first five (Take also accepts fewer), builds the
        /// buttons, requests the first date's list and checks the first button. Setting IsChecked
        /// raises Checked but not Click, so selecting the first button does not send a second
        /// request.
        /// </summary>
        private void OnTopTenTradableShareholdersReportCallBack(HttpResponseSingleData<TopTenShareholdersEndDate> singleData)
        {
            // A null response gives a null sign, and Equals(null) is false, so null responses end
            // here too.
            if (!RequestGuid.Equals(singleData?.sign))
            {
                return;
            }

            if (singleData?.data?.rows != null)
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                {
                    lock (syncObject)
                    {
                        reportdate = singleData?.data?.rows?.Take(5).ToList();
                        InitTradableData();
                        //默认显示
                        var data = reportdate?.FirstOrDefault();
                        if (data != null)
                        {
                            //刷新数据
                            RefreshTradableShareholders(data.reportdate);
                        }
                        var rb = Panel_Tradable.Children.Cast<RadioButton>().FirstOrDefault();
                        if (rb != null)
                        {
                            //高亮显示
                            rb.IsChecked = true;
                        }
                    }
                }));
            }
            else
            {
                // Only the cached list is reset here; no controls are touched, so the section
                // stays as Clear left it.
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                {
                    reportdate = new List<EndDate>();
                }));
            }
        }
        /// <summary>
        /// Normalises the date to midnight before sending it. For example, "2023-03-31 15:20"
        /// becomes "2023-03-31 00:00:00". Empty or unparsable input sends nothing.
        /// </summary>
        private void RefreshTradableShareholders(string reportdate)
        {
            if (string.IsNullOrEmpty(reportdate) || !DateTime.TryParse(reportdate, out var date))
            {
                return;
            }
            var time = date.ToString("yyyy-MM-dd 00:00:00"); //2023-03-31 00:00:00
            // The current RequestGuid goes with the request, so if the code changes before the
            // reply arrives, the reply is dropped.
            DataCenterContext.Get<IHttpF10Service>().GetTopTenTradableShareholders(SecCode, time, RequestGuid, OnTopTenTradableShareholdersCallBack);
        }
        /// <summary>
        /// Fills Grid_Tradable with the returned list. The text passed in becomes the caption above
        /// any holders that dropped out.
        /// </summary>
        private void OnTopTenTradableShareholdersCallBack(HttpResponseSingleData<TopTenShareholders> singleData)
        {
            if (!RequestGuid.Equals(singleData?.sign))
            {
                return;
            }
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
            {
                SetGridData(singleData, Grid_Tradable, "较上个报告期退出前十大流通股东有");
            }));
        }
        /// <summary>
        /// Mirrors the tradable report-date callback for the top-ten holders section. The first end
        /// date is fetched and its button checked in the same way.
        /// </summary>
        private void OnTopTenShareholdersEndDateCallBack(HttpResponseSingleData<TopTenShareholdersEndDate> singleData)
        {
            if (!RequestGuid.Equals(singleData?.sign))
            {
                return;
            }

            if (singleData?.data?.rows != null)
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                {
                    endDates = singleData?.data?.rows?.Take(5).ToList();
                    InitShareholderData();
                    //默认显示
                    var data = endDates?.FirstOrDefault();
                    if (data != null)
                    {
                        //刷新数据
                        RefreshShareholders(data.enddate);
                    }
                    var rb = Panel_Shareholders.Children.Cast<RadioButton>().FirstOrDefault();
                    if (rb != null)
                    {
                        //高亮显示
                        rb.IsChecked = true;
                    }
                }));
            }
            else
            {
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                {
                    endDates = new List<EndDate>();
                }));
            }
        }

        /// <summary>
        /// Rebuilds the end-date buttons from endDates. On an empty list it shows the no-data tip
        /// and returns, as the tradable version does.
        /// </summary>
        private void InitShareholderData()
        {
            Panel_Shareholders.Children.Clear();
            Panel_Shareholders.Height = 0;
            if (endDates?.Count > 0)
            {
                Panel_Shareholders.Height = 40;
                GridTopGuDong.Visibility = Visibility.Visible;
            }
            else
            {
                TbTopGuDongNoTip.Visibility = Visibility.Visible;
                return;
            }
            endDates?.ForEach(rpd =>
            {
                // The button is created before the checks below. If an entry fails them, the
                // button is simply never added to the panel.
                RadioButton rb = new RadioButton();
                rb.GroupName = "Shareholder";
                // A button is only made when enddate or reportdate is filled, and then only if
                // enddate parses.
                if (!string.IsNullOrEmpty(rpd.enddate) || !string.IsNullOrEmpty(rpd.reportdate))
                {
                    if (!DateTime.TryParse(rpd.enddate, out var date))
                    {
                        return;
                    }
                    var d = date.ToString("yyyy-MM-dd");
                    rb.Content = d;
                    rb.Click += ShareholderButton_Click;
                    rb.BorderThickness = new Thickness(0);
                    rb.Margin = new Thickness(0, 0, 1, 0);
                    rb.Width = 106;
                    rb.VerticalContentAlignment = VerticalAlignment.Center;
                    rb.HorizontalContentAlignment = HorizontalAlignment.Center;
                    // Tag keeps the unformatted enddate, which ShareholderButton_Click passes to
                    // RefreshShareholders to parse again.
                    rb.Tag = rpd.enddate;
                    rb.Style = this.FindResource("F10_FinaRadioButtonLineTypeBorder") as Style;
                    Panel_Shareholders.Children.Add(rb);
                }
            });
        }
        /// <summary>
        /// Runs when the user clicks an end-date button and requests the top-ten holders for the
        /// date stored in its Tag.
        /// </summary>
        private void ShareholderButton_Click(object sender, RoutedEventArgs e)
        {
            if (sender is RadioButton rb)
            {
                RefreshShareholders(rb.Tag.ToString());
            }
        }
        /// <summary>
        /// Same midnight normalisation as RefreshTradableShareholders, but it asks for the top-ten
        /// holders rather than the tradable ones.
        /// </summary>
        private void RefreshShareholders(string enddate)
        {
            if (string.IsNullOrEmpty(enddate) || !DateTime.TryParse(enddate, out var date))
            {
                return;
            }
            var time = date.ToString("yyyy-MM-dd 00:00:00"); //2023-03-31 00:00:00
            DataCenterContext.Get<IHttpF10Service>().GetTopTenShareholders(SecCode, time, RequestGuid, OnTopTenShareholdersCallBack);
        }

        /// <summary>
        /// Fills Grid_Shareholders with the top-ten holders for the selected end date, using its
        /// own dropout caption.
        /// </summary>
        private void OnTopTenShareholdersCallBack(HttpResponseSingleData<TopTenShareholders> singleData)
        {
            if (!RequestGuid.Equals(singleData?.sign))
            {
                return;
            }
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
            {
                SetGridData(singleData, Grid_Shareholders, "较上个报告期退出前十大股东有");
            }));
        }

        /// <summary>
        /// Replaces the grid's rows and keeps its column definitions. Holders that are still in the
        /// list come first, in server order. Any with ringchange "dropOut" follow after a grey
        /// caption row. For example, 10 current holders and 2 dropouts give 10 orange rows, one
        /// caption row and 2 grey rows: 13 rows in all.
        /// </summary>
        private void SetGridData(HttpResponseSingleData<TopTenShareholders> singleData, Grid grid, string outText)
        {
            lock (syncObject)
            {
                grid.Children.Clear();
                grid.RowDefinitions.Clear();
                // The ringchange comparison is exact and case-sensitive. A null ringchange counts
                // as a current holder.
                singleData?.data?.rows?.Where(x => !"dropOut".Equals(x.ringchange))?.ToList()?.ForEach(data =>
                {
                    AddRow(grid, data);
                });
                var list = singleData?.data?.rows?.Where(x => "dropOut".Equals(x.ringchange))?.ToList();

                if (list != null && list?.Count > 0)
                {
                    //增加一行说明
                    var rowDefinition = new RowDefinition();
                    rowDefinition.MinHeight = 30;
                    grid.RowDefinitions.Add(rowDefinition);
                    // The row just added is the last one, so IndexOf returns RowDefinitions.Count
                    // - 1.
                    var rowIndex = grid.RowDefinitions.IndexOf(rowDefinition);
                    TextBlock tb = new TextBlock
                    {
                        Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#718096")),
                        Text = outText,
                        FontWeight = FontWeights.Regular,
                        HorizontalAlignment = HorizontalAlignment.Center
                    };
                    var border = new Border();
                    border.Child = tb;
                    Grid.SetColumn(border, 0);
                    // The caption spans all six data columns that AddRow fills.
                    Grid.SetColumnSpan(border, 6);
                    Grid.SetRow(border, rowIndex);
                    grid.Children.Add(border);
                    list?.ForEach(data =>
                    {
                        AddRow(grid, data, "#718096");
                    });
                }
                GridHelper.ShowGridBorder(grid);
            }
        }

        /// <summary>
        /// Appends one row of six cells. The columns are: name in 0, the paramchname field in 1,
        /// share count in 2, change in 3, ratio in 4 and share type in 5. The variable names tb3
        /// and tb4 do not follow this column order. The color parameter sets the brush for every
        /// cell except those given the red or green resources below.
        /// </summary>
        private static void AddRow(Grid grid, Shareholder data, string color = "#FFF5A623")
        {
            var orange = new SolidColorBrush((Color)ColorConverter.ConvertFromString(color));
            var rowDefinition = new RowDefinition();
            rowDefinition.MinHeight = 30;
            grid.RowDefinitions.Add(rowDefinition);
            var rowIndex = grid.RowDefinitions.IndexOf(rowDefinition);
            //1
            TextBlock tb0 = new TextBlock();
            tb0.Foreground = orange;
            tb0.Text = data.sharehdname;
            tb0.TextWrapping = TextWrapping.Wrap;
            tb0.HorizontalAlignment = HorizontalAlignment.Left;
            Grid.SetColumn(tb0, 0);
            Grid.SetRow(tb0, rowIndex);
            grid.Children.Add(tb0);
            //2
            TextBlock tb1 = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center };
            tb1.Foreground = orange;
            tb1.Text = data.paramchname;
            Grid.SetColumn(tb1, 1);
            Grid.SetRow(tb1, rowIndex);
            grid.Children.Add(tb1);
            //3
            TextBlock tb2 = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center };
            tb2.Foreground = orange;
            // This raw value is replaced in both branches below: by the converted number or by
            // "--".
            tb2.Text = data.sharehdnum;
            if (double.TryParse(data.sharehdnum, out var ss))
            {
                tb2.Text = ss.ConvertToChineseUnitNumber();
                tb2.FontFamily = FontConst.DefaultDigitalFontFamily;
                tb2.FontSize = 14;
            }
            else
            {
                tb2.Text = "--";
            }
            Grid.SetColumn(tb2, 2);
            Grid.SetRow(tb2, rowIndex);
            grid.Children.Add(tb2);
            //4
            TextBlock tb4 = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center };
            tb4.Foreground = orange;
            // The ratio is shown as given, with a percent sign added. For example, "5.127" gives
            // "5.13%", and text that does not parse gives "--".
            if (float.TryParse(data.sharehdratio, out var vv))
            {
                tb4.Text = vv.ToString("F2") + "%";
                tb4.FontFamily = FontConst.DefaultDigitalFontFamily;
                tb4.FontSize = 14;
            }
            else
            {
                tb4.Text = "--";
            }
            Grid.SetColumn(tb4, 4);
            Grid.SetRow(tb4, rowIndex);
            grid.Children.Add(tb4);
            //5
            TextBlock tb3 = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center };
            tb3.Foreground = orange;
            tb3.Text = data.ringchange;
            // newIn, dropOut and the exact zero string get fixed labels. Other values are parsed
            // as numbers. Rises get a "+" and the BrushRed resource, and falls get BrushGreen.
            // SetResourceReference ties the brush to the resource key, so it follows later changes
            // to that resource.
            if ("newIn".Equals(data.ringchange))
            {
                tb3.Text = "新进";
                tb3.SetResourceReference(TextBlock.ForegroundProperty, "BrushRed");
            }
            else if ("dropOut".Equals(data.ringchange))
            {
                tb3.Text = "退出";
            }
            else if ("0.000000000000000000".Equals(data.ringchange))
            {
                tb3.Text = "不变";
            }
            else
            {
                if (double.TryParse(data.ringchange, out var pp))
                {
                    tb3.FontFamily = FontConst.DefaultDigitalFontFamily;
                    tb3.FontSize = 14;
                    if (pp > 0)
                    {
                        tb3.SetResourceReference(TextBlock.ForegroundProperty, "BrushRed");
                        tb3.Text = "+" + pp.ConvertToChineseUnitNumber();
                    }
                    else if (pp < 0)
                    {
                        tb3.SetResourceReference(TextBlock.ForegroundProperty, "BrushGreen");
                        tb3.Text = pp.ConvertToChineseUnitNumber();
                    }
                }
                else
                {
                    tb3.Text = "--";
                }
            }
            Grid.SetColumn(tb3, 3);
            Grid.SetRow(tb3, rowIndex);
            grid.Children.Add(tb3);
            //6
            TextBlock tb5 = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center, TextWrapping = TextWrapping.Wrap };
            tb5.Foreground = orange;
            // An empty or null share type shows "--".
            tb5.Text = string.IsNullOrEmpty(data.sharetype) ? "--" : data.sharetype;
            Grid.SetColumn(tb5, 5);
            Grid.SetRow(tb5, rowIndex);
            grid.Children.Add(tb5);
        }

        #endregion

        /// <summary>
        /// Clears the code, so a later Init with any non-empty code, even the previous one, passes
        /// the change check and refetches. RequestGuid is not renewed here.
        /// </summary>
        public void ClearData()
        {
            SecCode = string.Empty;
            Clear();
        }

        /// <summary>
        /// Moves the highlight section to X = -100, to the left of the plotted points, which start
        /// at index 0. This hides it until the mouse moves over the chart again.
        /// </summary>
        private void MainChart_MouseLeave(object sender, MouseEventArgs e)
        {
            PART_AxisSection.Value = -100;
            MainChart.HideTooltip(false);
        }

        /// <summary>
        /// Converts the mouse position to chart coordinates and finds the nearest point of
        /// Series[0] on the X axis. It then places the section there and shows that point's
        /// tooltip. The guard skips charts whose axes are not yet attached and charts with no
        /// series. For example, a pointer at X = 3.4 over eight points picks point 3.
        /// </summary>
        private void MainChart_MouseMove(object sender, MouseEventArgs e)
        {
            CartesianChart chart = (CartesianChart)sender;
            if (chart?.AxisX?.Chart == null || chart.AxisY?.Chart == null || chart.Series?.Count <= 0)
            {
                return;
            }

            var position = e.GetPosition(chart);
            var point = chart.ConvertToChartValues(position);
            var toolTip = chart.Series[0].ClosestPointTo(point.X, AxisOrientation.X);
            if (toolTip != null)
            {
                this.PART_AxisSection.Value = toolTip.X;
                chart.ShowDataToopTip(chart, toolTip, false);
            }
        }

        /// <summary>
        /// Lays the counts out so that each response row becomes one column: date labels in
        /// GridPersonDates, and four metric rows in GridPersonData. Each row also adds one point to
        /// each chart series. An empty or null response leaves the section as Clear left it.
        /// </summary>
        private void OnNumberOfShareholdersCallBack(HttpResponseSingleData<SingleData<NumberOfShareholders>> obj)
        {
            if (!RequestGuid.Equals(obj?.sign))
            {
                return;
            }
            var result = obj?.data;
            if (result?.rows != null && result.rows.Count > 0)
            {
                Dispatcher?.BeginInvoke(() =>
                {
                    GridDateTip.Visibility = Visibility.Visible;
                    // With six or more rows, every date column is a fixed 140 px. With fewer, the
                    // columns share the remaining width as equal star columns. For example, 4 rows
                    // give a 140 px label column plus 4 equal columns, while 8 rows give 9 × 140 =
                    // 1260 px.
                    var dataGtSize = result.rows.Count >= 6;
                    List<string> xLabels = new List<string>();
                    GridPersonDates.Height = 32;
                    GridPersonDates.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140, GridUnitType.Pixel) });
                    TextBlock firstTb = new TextBlock()
                    {
                        VerticalAlignment = VerticalAlignment.Center,
                        Text = "指标/日期",
                        HorizontalAlignment = HorizontalAlignment.Left,
                        Margin = new Thickness(15, 0, 0, 0)
                    };
                    Grid.SetColumn(firstTb, 0);
                    GridPersonDates.Children.Add(firstTb);

                    GridPersonData.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140, GridUnitType.Pixel) });
                    GridPersonData.RowDefinitions.Add(new RowDefinition { Height = new GridLength(32, GridUnitType.Pixel) });
                    GridPersonData.RowDefinitions.Add(new RowDefinition { Height = new GridLength(32, GridUnitType.Pixel) });
                    GridPersonData.RowDefinitions.Add(new RowDefinition { Height = new GridLength(32, GridUnitType.Pixel) });
                    GridPersonData.RowDefinitions.Add(new RowDefinition { Height = new GridLength(32, GridUnitType.Pixel) });

                    TextBlock first = new TextBlock() { Text = "股东人数", HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(15, 0, 0, 0), Foreground = ConvertConst.normalColor };
                    TextBlock second = new TextBlock() { Text = "环比增减", HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(15, 0, 0, 0), Foreground = ConvertConst.normalColor };
                    TextBlock third = new TextBlock() { Text = "环比变动", HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(15, 0, 0, 0), Foreground = ConvertConst.normalColor };
                    TextBlock thruth = new TextBlock() { Text = "人均持股", HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(15, 0, 0, 0), Foreground = ConvertConst.normalColor };

                    Grid.SetRow(first, 0);
                    Grid.SetRow(second, 1);
                    Grid.SetRow(third, 2);
                    Grid.SetRow(thruth, 3);

                    GridPersonData.Children.Add(first);
                    GridPersonData.Children.Add(second);
                    GridPersonData.Children.Add(third);
                    GridPersonData.Children.Add(thruth);

                    // The range labels take the first and last noticedate in server order; no
                    // sorting is done.
                    TbLeft.Text = result.rows[0].noticedate;
                    TbRight.Text = result.rows[result.rows.Count - 1].noticedate;

                    for (var i = 0; i < result.rows.Count; i++)
                    {
                        var item = result.rows[i];

                        if (dataGtSize)
                        {
                            GridPersonDates.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140, GridUnitType.Pixel) });
                        }
                        else
                        {
                            GridPersonDates.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                        }

                        TextBlock itemTb = new TextBlock { Text = item.noticedate, HorizontalAlignment = HorizontalAlignment.Right, FontFamily = FontConst.DefaultDigitalFontFamily, Margin = new Thickness(0, 0, 10, 0) };

                        // Data columns start at 1 because column 0 holds the row labels.
                        Grid.SetColumn(itemTb, i + 1);
                        GridPersonDates.Children.Add(itemTb);


                        if (dataGtSize)
                        {
                            GridPersonData.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140, GridUnitType.Pixel) });
                        }
                        else
                        {
                            GridPersonData.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                        }

                        // The count and its change are shown with plain ToString and no unit
                        // formatting. A null value shows "--".
                        TextBlock TotalcapitalTb = new TextBlock { Text = item.totalsh?.ToString() ?? "--", HorizontalAlignment = HorizontalAlignment.Right, FontFamily = FontConst.DefaultDigitalFontFamily, Margin = new Thickness(0, 0, 10, 0), Foreground = orangle };
                        TextBlock GeneralTb = new TextBlock { Text = item.totalshChg?.ToString() ?? "--", HorizontalAlignment = HorizontalAlignment.Right, FontFamily = FontConst.DefaultDigitalFontFamily, Margin = new Thickness(0, 0, 10, 0), Foreground = orangle };

                        var circleColor = ConvertConst.normalColor;
                        string circlePercen = "--";
                        if (item.totalshRatio != null)
                        {
                            // The "P2" format multiplies by 100, so a ratio of 0.0523 shows as
                            // "5.23%". Positive values use the up color, negative ones the down
                            // color, and zero the normal color.
                            circlePercen = ((double)item.totalshRatio).ToString("P2");
                            if ((double)item.totalshRatio > 0)
                            {
                                circleColor = ConvertConst.upColor;
                            }
                            else if ((double)item.totalshRatio < 0)
                            {
                                circleColor = ConvertConst.downColor;
                            }
                            else
                            {
                                circleColor = ConvertConst.normalColor;
                            }
                        }

                        TextBlock PercentTb = new TextBlock { Text = circlePercen, HorizontalAlignment = HorizontalAlignment.Right, FontFamily = FontConst.DefaultDigitalFontFamily, Margin = new Thickness(0, 0, 10, 0), Foreground = circleColor };
                        TextBlock SharesTb = new TextBlock { Text = item.avgZgb?.ToString() ?? "--", HorizontalAlignment = HorizontalAlignment.Right, FontFamily = FontConst.DefaultDigitalFontFamily, Margin = new Thickness(0, 0, 10, 0), Foreground = orangle };

                        Grid.SetRow(TotalcapitalTb, 0);
                        Grid.SetRow(GeneralTb, 1);
                        Grid.SetRow(PercentTb, 2);
                        Grid.SetRow(SharesTb, 3);

                        Grid.SetColumn(TotalcapitalTb, i + 1);
                        Grid.SetColumn(GeneralTb, i + 1);
                        Grid.SetColumn(PercentTb, i + 1);
                        Grid.SetColumn(SharesTb, i + 1);

                        GridPersonData.Children.Add(TotalcapitalTb);
                        GridPersonData.Children.Add(GeneralTb);
                        GridPersonData.Children.Add(PercentTb);
                        GridPersonData.Children.Add(SharesTb);

                        // A missing price or count is plotted as 0 instead of being skipped. This
                        // keeps point i aligned with xLabels[i], so the axis labels match the
                        // table columns.
                        series1.Values.Add(item.qfqgj != null ? Math.Round((double)item.qfqgj, 2) : 0);
                        series2.Values.Add(item.totalsh ?? 0);

                        xLabels.Add(item.noticedate);
                    }

                    // Replacing Labels maps each point's X index to its notice date.
                    PART_AxisX.Labels = xLabels;

                    GridHelper.ShowGridBorder(GridPersonData);
                    GridHelper.ShowGridBorder(GridPersonDates);
                });

            }
        }

        /// <summary>
        /// Each lift record becomes one row of four cells: the circulation date, the share count,
        /// the share type and the proportion. A null or empty list leaves the module collapsed, as
        /// Clear set it.
        /// </summary>
        private void OnLiftingRestrictedSharesCallBack(HttpResponse<LiftingRestrictedShares> obj)
        {
            if (!RequestGuid.Equals(obj?.sign))
            {
                return;
            }
            if (obj?.data != null)
            {
                if (obj.data?.Count > 0)
                {
                    Dispatcher?.BeginInvoke(() =>
                    {
                        LimitModule.Visibility = Visibility.Visible;
                        UpdateUcLayout(false);
                        for (int i = 0; i < obj.data.Count; i++)
                        {
                            var item = obj.data[i];
                            var cirdate = "--";
                            // A date that does not parse shows "--" instead of raising an error.
                            if (DateTime.TryParse(item.cirdate, out var date))
                            {
                                cirdate = date.ToString("yyyy-MM-dd");
                            }
                            // Rows are appended, so row i lines up with index i only because Clear
                            // emptied GridLimitResult before the request.
                            GridLimitResult.RowDefinitions.Add(new RowDefinition() { MinHeight = 30 });
                            TextBlock tb0 = new TextBlock()
                            {
                                Text = cirdate,
                                FontSize = 14,
                                FontWeight = FontWeights.Regular,
                                Foreground = ConvertConst.normalColor,
                                HorizontalAlignment = HorizontalAlignment.Left
                            };
                            string nowcshareText = "--";
                            if (item.nowcshare != null)
                            {
                                // The number is shown to two decimals with the 万股 suffix added; it
                                // is not rescaled. For example, 1234.5 gives "1234.50万股".
                                nowcshareText = ((double)item.nowcshare).ToString("F2") + "万股";
                            }
                            TextBlock tb1 = new TextBlock()
                            {
                                HorizontalAlignment = HorizontalAlignment.Right,
                                Text = nowcshareText,
                                FontSize = 14,
                                FontWeight = FontWeights.Regular,
                                Foreground = orangle,
                                FontFamily = FontConst.DefaultDigitalFontFamily
                            };
                            TextBlock tb2 = new TextBlock()
                            {
                                HorizontalAlignment = HorizontalAlignment.Right,
                                Text = item.csharetype,
                                FontSize = 14,
                                FontWeight = FontWeights.Regular,
                                Foreground = orangle,
                            };
                            var val = "--";
                            if (item.proportionofashares != null)
                            {
                                // The proportion is shown as given plus a percent sign, so 3.456
                                // gives "3.46%". A null shows "--".
                                val = ((double)item.proportionofashares).ToString("F2") + "%";
                            }
                            TextBlock tb3 = new TextBlock()
                            {
                                HorizontalAlignment = HorizontalAlignment.Right,
                                Text = val,
                                FontSize = 14,
                                FontWeight = FontWeights.Regular,
                                Foreground = orangle,
                                FontFamily = FontConst.DefaultDigitalFontFamily
                            };

                            Grid.SetRow(tb0, i);
                            Grid.SetColumn(tb0, 0);

                            Grid.SetRow(tb1, i);
                            Grid.SetColumn(tb1, 1);

                            Grid.SetRow(tb2, i);
                            Grid.SetColumn(tb2, 2);

                            Grid.SetRow(tb3, i);
                            Grid.SetColumn(tb3, 3);

                            GridLimitResult.Children.Add(tb0);
                            GridLimitResult.Children.Add(tb1);
                            GridLimitResult.Children.Add(tb2);
                            GridLimitResult.Children.Add(tb3);
                        }
                        GridHelper.ShowGridBorder(GridLimitResult);
                    });
                }
            }
        }
    }
}
