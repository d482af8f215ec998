/*
 * Shows a chart of the RZ and RQ balance history and a grid of stock rows for one selected stock.
 * The data comes from a MarginFinancingViewModel that SingletonManager shares under SingletonID.
 * The view model is looked up on the first Loaded event, and its StockTrendBack event drives
 * UpdateChartByData, which refills both line series and the grid. Selected relies on that binding:
 * its first call loads the default trend quote and wires the legend checkboxes, and later calls
 * only refresh. A search box with a popup keyboard panel picks another stock, and a timer callback
 * refreshes the view model once server time reaches 10:05.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using LiveCharts;
using LiveCharts.Wpf;

namespace LANBENOR.Modules.Discovery
{
    public partial class StockTrend : UserControl, ISelection, ISingleton
    {
        /// <summary>
        /// Created with 60000 and TimerBusiness as its callback; UnSelected and TimerBusiness both
        /// call Wait on it.
        /// </summary>
        private TimerThread m_Timer;
        /// <summary>
        /// 0 when idle and 1 while TimerBusiness runs; it changes only through Interlocked, so an
        /// overlapping callback skips instead of refreshing twice.
        /// </summary>
        private int m_RefreshState;
        private MarginFinancingViewModel m_ViewModel;
        /// <summary>
        /// True until the first Loaded event binds the view model; SetSingletonID also reads it to
        /// decide whether a live instance must be re-keyed.
        /// </summary>
        private bool m_NeedInit = true;
        /// <summary>
        /// The RZ series plots on the first Y axis and RQ on the second, so each keeps its own
        /// scale and its own label axis.
        /// </summary>
        private LineSeries m_RZSeries;
        private LineSeries m_RQSeries;
        string m_SingletonId;
        /// <summary>
        /// Makes the first Selected call do the one-time setup and every later call just refresh.
        /// </summary>
        private bool m_FirstSelect = true;
        private System.Windows.Media.SolidColorBrush m_RZBrush = new BrushConverter().ConvertFromString("#E12C2C") as SolidColorBrush;
        private System.Windows.Media.SolidColorBrush m_RQBrush = new BrushConverter().ConvertFromString("#0BC8B6") as SolidColorBrush;

        public string SingletonID
        {
            get { return m_SingletonId; }
            set { m_SingletonId = value; }
        }

        public StockTrend()
        {
            this.InitializeComponent();
            m_KeyboardBoxPanel.Strategy = new MarginFinanceStrategy();
            // PreviewMouseDown tunnels from the root, so this control sees every click before its
            // children do and can close the popup on clicks outside it.
            this.PreviewMouseDown += OutsideMouseDown;
            // A size change only redraws the chart; it does not refetch data.
            this.SizeChanged += ReFreshView;

            m_KeyboardBox.TextChanged += InputEvent;
            m_KeyboardBox.KeyDownHandler += InputEvent;
            m_KeyboardBox.GotFocus += KeyboardBoxGotFocus;
            m_KeyboardBox.LostFocus += KeyboardBoxLostFocus;
            m_KeyboardBoxPanel.QuoteKeyboardWizardSelected += InputEvent;
            // Points are hidden with size 0, so only the line shows; this Title is the text that
            // CheckValueChanged and ShowStartInterval match against checkbox content.
            m_RZSeries = new LineSeries
            {
                Title = "融资余额",
                Values = new ChartValues<double>(),
                PointGeometrySize = 0,
                PointForeground = m_RZBrush,
                StrokeThickness = 1,
                Fill = Brushes.Transparent,
                PointVisibility = System.Windows.Visibility.Hidden,
                Stroke = m_RZBrush
            };
            // ScalesYAt = 1 ties this series to the second Y axis, whose labels are rqLabel, while
            // RZ uses the first axis and zLabel.
            m_RQSeries = new LineSeries
            {
                Title = "融券余额",
                Values = new ChartValues<double>(),
                PointGeometrySize = 0,
                StrokeThickness = 1,
                Fill = Brushes.Transparent,
                ScalesYAt = 1,
                PointForeground = m_RQBrush,
                Stroke = m_RQBrush,
                PointVisibility = System.Windows.Visibility.Hidden
            };
            this.m_ZChart.Series.Add(m_RZSeries);
            this.m_ZChart.Series.Add(m_RQSeries);
            // Both axes format tick values through SpliceUtil, so large balances show as short
            // numbers with a unit suffix.
            zLabel.LabelFormatter = (value) => { return SpliceUtil(value); };
            rqLabel.LabelFormatter = (value) => { return SpliceUtil(value); };


            //加载数据后立即填充数据
            Loaded -= ReFreshView;
            // Removing before adding keeps a single subscription; this Loaded overload of
            // ReFreshView binds the view model rather than drawing.
            Loaded += ReFreshView;
            //加载定时任务
            m_Timer = new TimerThread(60000, TimerBusiness, null, null, null);
        }

        private void ReFreshView(object o, SizeChangedEventArgs e)
        {
            // Background priority lets layout finish before the chart redraws.
            Dispatcher.BeginInvoke(new Action(UpdateChart), System.Windows.Threading.DispatcherPriority.Background);
        }

        private void ReFreshView(object o, RoutedEventArgs e)
        {
            // Runs once, so later Loaded events, which WPF raises again when the control is
            // re-added to a tree, keep the existing binding.
            if (m_NeedInit)
            {
                if (m_ViewModel != null)
                {
                    // Detaches from the previous instance so it can no longer push updates here.
                    m_ViewModel.StockTrendBack -= UpdateChartByData;
                }
                // The instance is keyed by SingletonID, so the id must be set before the first
                // Loaded event; after that, SetSingletonID re-keys the instance instead.
                m_ViewModel = SingletonManager<MarginFinancingViewModel>.Instance(SingletonID);
                m_ViewModel.StockTrendBack += UpdateChartByData;
                m_NeedInit = false;
            }
        }

        private void UpdateChartByData()
        {
            var stockItems = m_ViewModel?.StockItems;
            // Takes the first 90 trend items and reverses them, so the item at index 0 becomes the
            // last, rightmost chart point; with a null view model or list nothing is plotted.
            var stockTrendItems = m_ViewModel?.StockTrendItems?.Take(90)?.Reverse()?.ToList();
            // Both series are cleared first, so each callback rebuilds the full history rather
            // than appending to it.
            this.m_RZSeries.Values.Clear();
            this.m_RQSeries.Values.Clear();
            List<string> dates = new List<string>();
            var quote = stockTrendItems?.LastOrDefault();
            stockTrendItems?.ForEach(a =>
            {
                // A null or zero balance is plotted as 0, which keeps both series as long as the
                // item list; a non-numeric string makes Convert.ToDecimal throw.
                if (a.sShareBalance != null && Convert.ToDecimal(a.sShareBalance) != 0)
                {
                    m_RQSeries.Values.Add(Convert.ToDouble(a.sShareBalance));
                }
                else
                {
                    m_RQSeries.Values.Add(0);
                }

                if (a.sFinBalance != null && Convert.ToDecimal(a.sFinBalance) != 0)
                {
                    m_RZSeries.Values.Add(Convert.ToDouble(a.sFinBalance));
                }
                else
                {
                    m_RZSeries.Values.Add(0);
                }
                dates.Add(a.sTradeDate);
            });
            // Only the grid assignment is queued on the dispatcher.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                this.m_Grid.ItemsSource = stockItems;

            }));
        }

        public void Selected()
        {
            // After the first selection the stock and handlers are already set up, so only the
            // data is refetched.
            if (!m_FirstSelect)
            {
                m_ViewModel.Refresh();
                return;
            }
            // Removing each handler before adding it again ensures it is attached once; the
            // handlers are detached while InitStock runs.
            this.mCheck_rz.Checked -= ShowStartInterval;
            this.mCheck_rq.Checked -= ShowStartInterval;

            this.mCheck_rz.Unchecked -= CheckValueChanged;
            this.mCheck_rq.Unchecked -= CheckValueChanged;

            // Loads the default stock from QuoteConfig.SpecialQuote.TrendQuote; the call is
            // skipped if Loaded has not yet bound the view model.
            m_ViewModel?.InitStock(QuoteConfig.SpecialQuote.TrendQuote);

            this.mCheck_rz.Checked += ShowStartInterval;
            this.mCheck_rq.Checked += ShowStartInterval;

            this.mCheck_rz.Unchecked += CheckValueChanged;
            this.mCheck_rq.Unchecked += CheckValueChanged;

            m_FirstSelect = false;
        }


        private void CheckValueChanged(object sender, RoutedEventArgs e)
        {
            // The checkbox Content must equal a series Title; any other content returns without
            // touching the axis labels.
            var title = ((sender as CheckBox)?.Content) as string;
            switch (title)
            {
                case "融资余额":
                    this.m_RZSeries.Visibility = Visibility.Collapsed;
                    break;
                case "融券余额":
                    this.m_RQSeries.Visibility = Visibility.Collapsed;
                    break;
                default:
                    return;
            }
            // Axis label colours follow series visibility, so they are redone after each toggle.
            ReDrawAxisTitle();
        }

        private void ShowStartInterval(object sender, RoutedEventArgs e)
        {
            var title = ((sender as CheckBox)?.Content) as string;
            switch (title)
            {
                case "融资余额":
                    this.m_RZSeries.Visibility = Visibility.Visible;
                    break;
                case "融券余额":
                    this.m_RQSeries.Visibility = Visibility.Visible;
                    break;
                default:
                    return;
            }
            ReDrawAxisTitle();
        }

        /// <summary>
        /// 重画左右轴标签颜色
        /// </summary>
        private void ReDrawAxisTitle()
        {
            // A hidden series leaves its axis in place, and transparent labels hide its numbers
            // while the axis keeps its space.
            if (this.m_RZSeries.Visibility == Visibility.Visible)
            {
                this.zLabel.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CCCCCC"));
            }
            else
            {
                this.zLabel.Foreground = Brushes.Transparent;
            }
            if (this.m_RQSeries.Visibility == Visibility.Visible)
            {
                this.rqLabel.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CCCCCC"));
            }
            else
            {
                this.rqLabel.Foreground = Brushes.Transparent;
            }
        }

        public void UnSelected()
        {
            // Leaving the view calls Wait on the timer, the same call TimerBusiness makes after a
            // refresh.
            m_Timer.Wait();
        }

        private double StringToDouble(string value)
        {
            double num = 0;
            if (double.TryParse(value, out num))
            {
                return num;
            }
            return 0;
        }

        private void OutsideMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The position is relative to m_Border's top-left corner, and the popup's Width and
            // Height bound the accepted area, so any click outside that rectangle closes an open
            // popup.
            var position = e.GetPosition(m_Border);
            if (m_KeyboardPopup.IsOpen)
            {
                if (position.X < 0 || position.Y < 0 || position.X > m_KeyboardPopup.Width ||
                    position.Y > m_KeyboardPopup.Height)
                {
                    m_KeyboardPopup.IsOpen = false;
                }

            }
        }

        private void InputEvent(object o, QuoteKeyboardEventArgs eventArg)
        {
            // Clearing the text and closing the popup end the search before the new stock loads.
            m_KeyboardBox.Text = string.Empty;
            m_KeyboardPopup.IsOpen = false;
            // A null StockInfo passes a null code to InitStock and also blanks the shown name.
            m_ViewModel.InitStock(eventArg.StockInfo?.sDtSecCode);
            //赋值输入信息
            if (eventArg.StockInfo != null)
            {
                this.m_Quote.Text = $"{eventArg.StockInfo.sCHNShortName} {eventArg.StockInfo.StockCode}";
                // The Tag keeps the code that QuoteNameMouseDown sends when the name is clicked.
                this.m_Quote.Tag = eventArg.StockInfo.sDtSecCode;
            }
            else
            {
                this.m_Quote.Text = string.Empty;
                this.m_Quote.Tag = string.Empty;
            }
        }

        private void KeyboardBoxGotFocus(object sender, RoutedEventArgs e)
        {
            if (!m_KeyboardPopup.IsOpen)
            {
                m_KeyboardPopup.IsOpen = true;
                m_KeyboardBoxPanel?.InitData(m_KeyboardBox.Text);
                // IsOpen is set again on a later dispatcher pass, after the focus event has
                // finished.
                Dispatcher.BeginInvoke(new Action(KeyBoradMove));
            }
        }

        private void KeyBoradMove()
        {
            m_KeyboardPopup.IsOpen = true;
        }

        private void UpdateChart()
        {
            if (m_ZChart.IsLoaded)
            {
                // Skipped until the chart is loaded into the visual tree.
                m_ZChart.Update(true, true);
            }
        }

        private void KeyboardBoxLostFocus(object sender, RoutedEventArgs e)
        {
            m_KeyboardPopup.IsOpen = false;
        }

        private bool InputEvent(Key key)
        {
            bool enterOrTab = false;
            // Backspace on an empty box closes the popup and returns true, and Tab always returns
            // true; other keys go to the keyboard panel, whose result is returned.
            if (key == Key.Back)
            {
                if (m_KeyboardBox.Text != null && m_KeyboardBox.Text.Length == 0)
                {
                    m_KeyboardPopup.IsOpen = false;
                    enterOrTab = true;
                }
            }
            else if (key == Key.Tab)
            {
                enterOrTab = true;
            }
            else
            {
                enterOrTab = m_KeyboardBoxPanel.KeyDownHandler(key);
            }
            return enterOrTab;
        }

        private void InputEvent(object o, TextChangedEventArgs eventArg)
        {
            // Typing reopens a closed popup and refilters the panel with the full current text.
            if (!m_KeyboardPopup.IsOpen)
            {
                m_KeyboardPopup.IsOpen = true;
            }
            m_KeyboardBoxPanel?.InitData(m_KeyboardBox.Text);
        }

        private void QuoteNameMouseDown(object sender, MouseButtonEventArgs e)
        {
            var tb = sender as TextBlock;
            if (tb != null)
            {
                //股票单击，发送数据中心消息
                var code = tb.Tag as string;
                if (code != null)
                {
                    // Sends the stock code to the Information module through CrosslinkManager; a
                    // name with no string Tag sends nothing.
                    MMsgContent messageContent = new MMsgContent(new MQuote(code));
                    Singleton<CrosslinkManager>.Instance.Send(ModuleIdEnum.Information, messageContent);
                }
            }
        }

        private void CartesianChart_MouseLeave(object sender, MouseEventArgs e)
        {
            // -100 puts the highlight section left of the first point, which sits at X index 0, so
            // it drops out of view.
            SectionAN.Value = -100;
            this.m_ZChart.HideTooltip();

        }

        private void CartesianChart_MouseMove(object sender, MouseEventArgs e)
        {
            CartesianChart chart = (CartesianChart)sender;
            if (chart?.AxisX?.Chart == null || chart.AxisY?.Chart == null ||
                chart.Series?.Count <= 0) return;

            var mousePosition = e.GetPosition(chart);
            // Mouse pixels are converted to chart coordinates, and the nearest point on the first
            // series along X is taken, so the highlight and tooltip snap to whole data points.
            var chartPoint = chart.ConvertToChartValues(mousePosition);
            var closestPoint = chart.Series[0].ClosestPointTo(chartPoint.X, AxisOrientation.X);
            if (closestPoint == null) return;

            SectionAN.Value = closestPoint.X;
            chart.ShowDataToopTip(chart, closestPoint);
        }

        /// <summary>
        /// 拼接字符串
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static string SpliceUtil(double value)
        {
            // Format "0;0" drops the sign and rounds to a whole number, so the length is the digit
            // count of the absolute value; the suffix is chosen from it, but the signed value is
            // divided, so negatives keep their sign.
            string listStr = Math.Abs(value).ToString("0;0");
            if (listStr.Length > 11)
            {
                var num = (double)Math.Pow(10, 11);
                // For example, 123456789012 has 12 digits and becomes 1.23456789012, which prints
                // as 1.23 with the 千亿 suffix.
                return (Math.Round((value / num), 2).ToString("0.00")) + "千亿";
            }
            else if (listStr.Length > 8)
            {

                var num = (double)Math.Pow(10, 8);
                // For example, 123456789 has 9 digits and prints as 1.23 with the 亿 suffix;
                // 11-digit values also land here, so 12345678901 prints as 123.46.
                return (Math.Round((value / num), 2).ToString("0.00")) + "亿";
            }
            else if (listStr.Length > 4)
            {
                var num = (double)Math.Pow(10, 4);
                // For example, 12345 has 5 digits, and 1.2345 rounds to 1.23 plus the 万 suffix.
                return (Math.Round((value / num), 2).ToString("0.00")) + "万";
            }
            else
            {
                // Values of at most four digits after rounding print with two decimals and no
                // suffix.
                return Math.Round(value, 2).ToString("0.00");
            }
        }

        /// <summary>
        /// 定时任务业务
        /// </summary>
        private void TimerBusiness()
        {
            // A cheap early exit while a run is in progress; the CompareExchange below is the real
            // guard, since two callbacks could both pass this check.
            if (m_RefreshState > 0)
            {
                return;
            }
            if (System.Threading.Interlocked.CompareExchange(ref m_RefreshState, 1, 0) == 0)
            {
                try
                {
                    var serverTime = Singleton<QuoteTimeManager>.Instance.ServerTime;
                    // The threshold is 10:05:00 on the server's current date; before then the
                    // callback does nothing.
                    var result = new DateTime(serverTime.Year, serverTime.Month, serverTime.Day, 10, 5, 0);
                    if (DateTime.Compare(serverTime, result) >= 0)
                    {
                        m_ViewModel.Refresh();
                        m_Timer.Wait();
                    }
                }
                catch (Exception ex)
                {
                    // Errors are logged and swallowed so the timer callback does not throw, and
                    // finally always resets the state to 0.
                    LoggerHelper.Logger.Error(ex);
                }
                finally
                {
                    System.Threading.Interlocked.Exchange(ref m_RefreshState, 0);
                }
            }
        }

        public void SetSingletonID(string singletonId)
        {
            // Setting the same id again does nothing.
            if (singletonId == SingletonID)
            {
                return;
            }

            if (!m_NeedInit)
            {
                // Once the view model is bound, the shared instance is moved from the old id to
                // the new one through Replace; before Loaded only the id is stored, for the first
                // lookup.
                SingletonManager<MarginFinancingViewModel>.Replace(SingletonID, singletonId);
            }
            SingletonID = singletonId;
        }
    }
}
