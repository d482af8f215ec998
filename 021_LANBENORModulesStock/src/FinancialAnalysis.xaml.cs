/*
 * Shows a security's financial history chart and industry ranking chart, with tabbed financial
 * grids beside them. The history chart draws from a FinancialViewModel fetched by SingletonID on
 * the first Loaded event. Tabs, report-date radio buttons and grid rows all call LoadData or
 * RefreshFinancialData. The view model's DataLoaded event then replots up to ten report values for
 * the current member path. Industry rankings come from the HTTP F10 service into full label and
 * value lists, and a scrollbar slides a ten-item window over them. Init detaches the tab and radio
 * handlers while it resets the controls, then reattaches them, so the reset does not start
 * duplicate loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LiveCharts;
using LiveCharts.Wpf;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Utility;
using LANBENOR.DataCenter.Service;
using LANBENOR.DataCenter;
using LANBENOR.Core;
using System.Reflection;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// FinancialAnalysis.xaml 的交互逻辑
    /// </summary>
    public partial class FinancialAnalysis : AIF10Content, IStockInfo, ISingleton
    {
        private static readonly object syncObject = new object();

        public string SingletonID { get; set; }
        public string SecCode { get { return _SecCode; } set { _SecCode = value; } }
        /// <summary>
        /// Name of the row-model property to plot; when empty or not found, GetChartData falls back
        /// to the default property for the current financial type.
        /// </summary>
        private string _MemberPath { get; set; }
        private string _SecCode { get; set; }
        /// <summary>
        /// Regenerated each time Init switches to a new security, and sent with every industry
        /// comparison request.
        /// </summary>
        public string RequestGuid { get; private set; }
        private FinancialViewModel ViewModel { get; set; }
        /// <summary>
        /// True until the first Loaded event; it guards the one-time view model lookup and
        /// subscription, and tells SetSingletonID whether an instance already exists under the old
        /// ID.
        /// </summary>
        private bool _isFirstLoad = true;
        /// <summary>
        /// Report-date radio buttons inside Sp_FinancialType, collected on the first Init so their
        /// Checked handlers can be detached and reattached as a group.
        /// </summary>
        private List<RadioButton> radioButtons = new List<RadioButton>();
        public FinancialAnalysis()
        {
            this.InitializeComponent();
            // Removing before adding keeps exactly one subscription, even if this code runs again
            // on the same instance.
            Loaded -= FinancialAnalysis_Loaded;
            Loaded += FinancialAnalysis_Loaded;

            ax_IndustryComparisonY.LabelFormatter = value => StrategyExtension.TryConvertToChineseUnitNumber(value);
            // Every Y-axis label on the financial chart is rendered as a run of spaces, so no tick
            // values are shown.
            ax_FinancialDataY.LabelFormatter = value => "    ";
            // Rank text for an industry bar is X + 1 + the window start. For example, with the
            // scrollbar at index 5, the bar at X = 2 reads as rank 8. Points outside the first X
            // axis range [MinValue, MaxValue) get an empty label.
            Cs_IndustryComparison.LabelPoint = y =>
            {
                var label = string.Empty;
                if (y.ChartView is CartesianChart cc)
                {
                    var axis = cc.AxisX.FirstOrDefault();
                    if (axis != null && axis.MaxValue > y.X && axis.MinValue <= y.X)
                    {
                        label = $"第{y.X + 1 + IndustryComparisonIndex}名";
                    }
                }
                return label;
            };

            // The series collections are created here because later code calls Clear and Add on
            // them without creating them first.
            Cs_FinancialData.Values = new ChartValues<double>();
            Cs_IndustryComparison.Values = new ChartValues<double>();

            // Both lists must exist before any comparison callback runs, because the callback
            // calls Clear on them directly.
            IndustryComparisonLabels = new List<string>();
            IndustryComparisonValues = new List<double>();
        }

        private void FinancialAnalysis_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree, so the view model
            // lookup and subscription happen only once; later loads only refresh the layout.
            if (_isFirstLoad)
            {
                ViewModel = SingletonManager<FinancialViewModel>.Instance(SingletonID);
                ViewModel.DataLoaded -= FinancialDataLoaded;
                ViewModel.DataLoaded += FinancialDataLoaded;
                _isFirstLoad = false;
            }
            UpdateUcLayout(true);
        }
        /// <summary>
        /// Does nothing when the ID is unchanged. Before the first load, storing the ID is enough,
        /// because Loaded reads it. After that, the live instance is moved from the old ID to the
        /// new one with Replace.
        /// </summary>
        public void SetSingletonID(string singletonId)
        {
            if (singletonId == SingletonID)
                return;
            if (!_isFirstLoad)
                SingletonManager<FinancialViewModel>.Replace(SingletonID, singletonId);
            SingletonID = singletonId;
        }
        /// <summary>
        /// Acts only when the security code changes, so repeating Init with the same code does
        /// nothing. ClearData empties SecCode so the next Init always passes this check.
        /// </summary>
        public void Init(string secCode)
        {
            if (secCode != SecCode)
            {
                // Unchecking and then rechecking makes a Checked event fire even if the button was
                // already checked. _SecCode is set in between, so any handler running on that
                // event sees the new code.
                Rb_IndustryComparison_First.IsChecked = false;
                _SecCode = secCode;
                Rb_IndustryComparison_First.IsChecked = true;
                Rb_FinancialData_First.IsChecked = true;
                ViewModel?.Init(secCode);
                RequestGuid = Guid.NewGuid().ToString("N");
                // The radio buttons are gathered only once; later calls reuse the list.
                if (radioButtons == null || radioButtons.Count <= 0)
                {
                    radioButtons = Sp_FinancialType.Children.OfType<RadioButton>()?.ToList();
                }
                // Handlers are detached so that forcing the tab to index 0 does not raise
                // TabControl_SelectionChanged; the first tab is set up explicitly below and loaded
                // once.
                DetachEventHandler();
                Part_MainTab.SelectedIndex = 0;
                var tabItem = Part_MainTab.SelectedItem;
                if (tabItem != null)
                {
                    var currentTab = tabItem as TabItem;
                    if (currentTab != null)
                    {
                        // These steps mirror TabControl_SelectionChanged: initialise the grid for
                        // the security, then take its type, member path, title and label format
                        // for the chart.
                        var grid = currentTab.Content as FinancialGrid;
                        if (grid != null)
                        {
                            grid.Init(SecCode);
                            FinancialType = grid.Type;
                            _MemberPath = grid.Model.MemberPath;
                            PART_Dispaly.Text = grid.Title;
                            SetFinancialChartLabelPoint(grid.Model);
                        }
                    }
                }
                // The first argument is 1 here, the same integer slot that ReportDate_Checked
                // fills from a radio button Tag. The tab handler passes null instead.
                ViewModel?.LoadData(1, FinancialType);
                // The handlers are reattached only after every programmatic change above is
                // finished.
                AttachEventHandler();
            }
        }
        private void DetachEventHandler()
        {
            Part_MainTab.SelectionChanged -= TabControl_SelectionChanged;
            radioButtons?.ForEach(x => x.Checked -= ReportDate_Checked);
        }
        private void AttachEventHandler()
        {
            Part_MainTab.SelectionChanged += TabControl_SelectionChanged;
            radioButtons?.ForEach(x => x.Checked += ReportDate_Checked);
        }
        /// <summary>
        /// Resets the plotted member path, the financial chart, all four grids and the industry
        /// lists, and moves the ranking window back to the start.
        /// </summary>
        private void Clear()
        {
            _MemberPath = string.Empty;
            Cs_FinancialData.Values?.Clear();
            ax_FinancialDataX.Labels?.Clear();
            Fg_MainIndicator.ClearData();
            Fg_IncomeStatement.ClearData();
            Fg_AssetsAndLiabilities.ClearData();
            Fg_CashFlow.ClearData();
            IndustryComparisonValues?.Clear();
            IndustryComparisonLabels?.Clear();
            IndustryComparisonIndex = 0;
        }
        /// <summary>
        /// Returns "--" when the text does not parse as a double; otherwise it formats with the
        /// given format, so "12.345" with "F2" gives 12.35 in a dot-decimal culture.
        /// </summary>
        private string TryConverts(string file, string format)
        {
            var result = "--";
            double tmp;
            if (double.TryParse(file, out tmp))
                result = tmp.ToString(format);
            return result;
        }
        /// <summary>
        /// Formats parsed text to two decimals with a percent sign, so "5" gives "5.00%";
        /// unparsable text gives "--".
        /// </summary>
        private string TryPercentConverts(string file)
        {
            var result = "--";
            double tmp;
            if (double.TryParse(file, out tmp))
                result = $"{tmp.ToString("F2")}%";
            return result;
        }
        /// <summary>
        /// Null or empty text gives "--"; other text goes through the ConvertToChineseUnitNumber
        /// extension.
        /// </summary>
        private string TryConvertToChineseUnitNumber(string file)
        {
            var result = "--";
            if (!string.IsNullOrEmpty(file))
                result = file.ConvertToChineseUnitNumber();
            return result;
        }
        /// <summary>
        /// Emptying SecCode ensures that the next Init, with any non-empty code, reloads
        /// everything.
        /// </summary>
        public void ClearData()
        {
            SecCode = string.Empty;
            Clear();
        }
        /// <summary>
        /// The double value is cast to int, so a value of 3.7 becomes index 3 and shows items 3 to
        /// 12. The chart is rebuilt only when that integer index actually changes, and the rank
        /// labels shift with IndustryComparisonIndex.
        /// </summary>
        private void ScrollBar_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            int IndustryComparisonNowIndex = (int)e.NewValue;
            if (IndustryComparisonIndex != IndustryComparisonNowIndex)
            {
                Cs_IndustryComparison.Values.Clear();
                IndustryComparisonIndex = (int)e.NewValue;
                ax_IndustryComparisonX.Labels = IndustryComparisonLabels.Skip(IndustryComparisonIndex).Take(10).ToList();
                IndustryComparisonValues.Skip(IndustryComparisonIndex).Take(10).ToList().ForEach((value) =>
                {
                    Cs_IndustryComparison.Values.Add(value);
                });
            }
        }
        /// <summary>
        /// Every parsed ranking value for the current request, kept in the same order as
        /// IndustryComparisonLabels; the chart shows a ten-item slice of it.
        /// </summary>
        private List<double> IndustryComparisonValues { get; set; }
        private List<string> IndustryComparisonLabels { get; set; }
        /// <summary>
        /// Start of the visible ten-item window; it is used by the scrollbar and by the rank label
        /// formatter.
        /// </summary>
        private int IndustryComparisonIndex { get; set; }
        /// <summary>
        /// The radio button's Tag must parse as an int, which is passed to GetIndustryComparison
        /// along with the current security and RequestGuid. A missing or non-numeric Tag sends no
        /// request.
        /// </summary>
        private void IndustryComparison_Checked(object sender, RoutedEventArgs e)
        {
            var result = sender as RadioButton;
            if (result != null && result.Tag != null)
            {
                var tag = result.Tag.ToString();
                int tmp;
                if (int.TryParse(tag, out tmp))
                {
                    DataCenter.DataCenterContext.Get<IHttpF10Service>()
                                                                                             .GetIndustryComparison(_SecCode,
                                                                                                                    tmp,
                                                                                                                    RequestGuid,
                                                                                                                    new System.Action<HttpResponseSingleData<IndustryInfo>>((result2) =>
                                                                                                                    {
                                                                                                                        // The service callback may run off the UI thread, so
                                                                                                                        // all control updates are queued to the dispatcher.
                                                                                                                        this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
                                                                                                                        {
                                                                                                                            Tb_IndustryComparisonTips.Visibility = Visibility.Collapsed;
                                                                                                                            // A response with no data hides the average and
                                                                                                                            // shows the tips text, but still runs the reset
                                                                                                                            // below, so the old chart does not stay on screen.
                                                                                                                            if (result2?.data == null)
                                                                                                                            {
                                                                                                                                Tb_Average.Visibility = Visibility.Collapsed;
                                                                                                                                Tb_IndustryComparisonTips.Visibility = Visibility.Visible;
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                Tb_Average.Visibility = Visibility.Visible;
                                                                                                                            }
                                                                                                                            // The window, chart, axis labels and both lists are
                                                                                                                            // cleared before refilling, so rankings from an
                                                                                                                            // earlier request never mix with this one.
                                                                                                                            IndustryComparisonIndex = 0;
                                                                                                                            Cs_IndustryComparison.Values?.Clear();
                                                                                                                            ax_IndustryComparisonX.Labels?.Clear();
                                                                                                                            IndustryComparisonLabels.Clear();
                                                                                                                            IndustryComparisonValues.Clear();
                                                                                                                            Tb_Average.Text = string.Empty;
                                                                                                                            // The industry name is shown with the total count in
                                                                                                                            // parentheses; when the name is empty, the whole
                                                                                                                            // text is empty.
                                                                                                                            Tb_Industryname.Text = string.IsNullOrEmpty(result2?.data?.industryname) ? string.Empty : $"{ result2?.data?.industryname}(共{ result2?.data?.total}家)";
                                                                                                                            Tb_Reportdate.Text = result2?.data?.reportdatedesc;
                                                                                                                            SetTips(result2?.data?.reportdatedesc);
                                                                                                                            Tb_Unit.Text = result2?.data?.unit;
                                                                                                                            // Two ranking rows are matched by security name: the
                                                                                                                            // industry-average row sets Tb_Average, and the
                                                                                                                            // industry-median row is ignored. Every other row is
                                                                                                                            // plotted only if its value parses as a double.
                                                                                                                            // Labels are added only alongside values, so the two
                                                                                                                            // lists stay aligned index by index.
                                                                                                                            result2?.data?.rankings?.ForEach(x =>
                                                                                                                            {
                                                                                                                                if (x.securityname == "行业均值")
                                                                                                                                    Tb_Average.Text = x.value.ConvertToChineseUnitNumber();
                                                                                                                                else if (x.securityname == "行业中值")
                                                                                                                                {

                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    double temp;
                                                                                                                                    if (double.TryParse(x.value, out temp))
                                                                                                                                    {
                                                                                                                                        IndustryComparisonValues.Add(temp);
                                                                                                                                        IndustryComparisonLabels.Add(x.securityname);
                                                                                                                                    }
                                                                                                                                }
                                                                                                                            });
                                                                                                                            // At least three ranked companies are needed to draw
                                                                                                                            // the chart; with fewer, the tips are shown and the
                                                                                                                            // scrollbar is hidden.
                                                                                                                            if (IndustryComparisonLabels.Count >= 3)
                                                                                                                            {
                                                                                                                                ax_IndustryComparisonX.Labels = IndustryComparisonLabels.Take(10).ToList();
                                                                                                                                IndustryComparisonValues.Take(10).ToList().ForEach((value) =>
                                                                                                                                {
                                                                                                                                    Cs_IndustryComparison.Values.Add(value);
                                                                                                                                });
                                                                                                                                Cc_IndustryComparison.Visibility = Visibility;
                                                                                                                                // The scrollbar appears only when there are more
                                                                                                                                // than ten companies. Its maximum is count minus 10,
                                                                                                                                // so 25 companies give a maximum of 15, and the last
                                                                                                                                // window shows items 15 to 24.
                                                                                                                                if (IndustryComparisonLabels.Count > 10)
                                                                                                                                {
                                                                                                                                    Scrb_IndustryComparison.Visibility = Visibility.Visible;
                                                                                                                                    Scrb_IndustryComparison.Maximum = IndustryComparisonLabels.Count - 10;
                                                                                                                                    // The handler is detached while Value is reset to 0,
                                                                                                                                    // so the reset does not rebuild the chart; the
                                                                                                                                    // window index was already set to 0 above.
                                                                                                                                    Scrb_IndustryComparison.ValueChanged -= ScrollBar_ValueChanged;
                                                                                                                                    Scrb_IndustryComparison.Value = 0;
                                                                                                                                    Scrb_IndustryComparison.ValueChanged += ScrollBar_ValueChanged;
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    Scrb_IndustryComparison.Visibility = Visibility.Collapsed;
                                                                                                                                }
                                                                                                                            }
                                                                                                                            else
                                                                                                                            {
                                                                                                                                Tb_IndustryComparisonTips.Visibility = Visibility.Visible;
                                                                                                                                Scrb_IndustryComparison.Visibility = Visibility.Collapsed;
                                                                                                                            }
                                                                                                                        }));
                                                                                                                    }));
                }
            }
        }
        /// <summary>
        /// The note depends on the server month. January through April gives the annual-report
        /// note. July 1 through September 1 gives the half-year note, because &amp;&amp; binds
        /// tighter than ||. October 1 through November 1 gives a third note. Any other date, or an
        /// empty report description, clears the text.
        /// </summary>
        private void SetTips(string report)
        {
            if (!string.IsNullOrEmpty(report))
            {
                DateTime serverTime = Singleton<QuoteTimeManager>.Instance.ServerTime;
                if (serverTime.Month >= 1 && serverTime.Month <= 4)
                    Tb_Tips.Text = $"注：因{serverTime.Year}年报仍未完全披露，为保证行业比对准确性，因此当前数据展示到{report}。";
                else if (serverTime.Month >= 7 && serverTime.Month < 9 || (serverTime.Month == 9 && serverTime.Day == 1))
                    Tb_Tips.Text = $"注：因{serverTime.Year}年半年报仍未完全披露，为保证行业比对准确性，因此当前数据展示到{report}。";
                else if (serverTime.Month >= 10 && serverTime.Month < 11 || ( serverTime.Month == 11 && serverTime.Day == 1))
                    Tb_Tips.Text = $"注：因{serverTime.Year}年三年报仍未完全披露，为保证行业比对准确性，因此当前数据展示到{report}。";
                else
                    Tb_Tips.Text = string.Empty;
            }
            else
            {
                Tb_Tips.Text = string.Empty;
            }
        }
        /// <summary>
        /// The chart is cleared at once. It is refilled when the view model raises DataLoaded after
        /// LoadData, called with the Tag parsed as an int; a non-numeric Tag leaves the chart
        /// empty.
        /// </summary>
        private void ReportDate_Checked(object sender, RoutedEventArgs e)
        {
            Cs_FinancialData.Values.Clear();
            var result = sender as RadioButton;
            if (result != null && result.Tag != null)
            {
                var tag = result.Tag.ToString();
                int tmp;
                if (int.TryParse(tag, out tmp))
                {
                    ViewModel?.LoadData(tmp, FinancialType);
                }
            }
        }
        /// <summary>
        /// Type of the grid in the selected tab; it decides which view model list
        /// RefreshFinancialData reads and what LoadData loads.
        /// </summary>
        public FinancialType FinancialType { get; private set; }
        /// <summary>
        /// A tab change sets up the new tab's grid and chart format, then reloads with a null first
        /// argument instead of a report-date value.
        /// </summary>
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                var tabItem = e.AddedItems[0] as TabItem;
                if (tabItem != null)
                {
                    var grid = tabItem.Content as FinancialGrid;
                    if (grid != null)
                    {
                        grid.Init(SecCode);
                        FinancialType = grid.Type;
                        _MemberPath = grid.Model.MemberPath;
                        PART_Dispaly.Text = grid.Title;
                        SetFinancialChartLabelPoint(grid.Model);
                        ViewModel?.LoadData(null, FinancialType);
                    }
                }
            }
            // SelectionChanged is a routed event that bubbles, so marking it handled keeps it from
            // reaching selector controls higher up.
            e.Handled = true;
        }
        private void FinancialDataLoaded(FinancialType type)
        {
            RefreshFinancialData(type);
        }
        private void RefreshFinancialData(FinancialType type)
        {
            // Called from DataLoaded and from row selection; the work is queued on the dispatcher
            // so it runs on the UI thread.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Render, new Action(() =>
            {
                Tb_FinancialDataTips.Visibility = Visibility.Collapsed;
                Cs_FinancialData.Values.Clear();
                // The member path is copied once, so every row in this pass reads the same
                // property.
                var memberPath = _MemberPath;
                var values = new List<double>();
                var labels = new List<string>();
                switch (type)
                {
                    case FinancialType.MainIndicator:

                        // The first ten rows are read from the last index down to index 0, so row
                        // 0 is plotted rightmost. A row is kept only if both its value and its
                        // report date parse. Values and labels therefore stay paired, and the
                        // labels are formatted as yyyy-MM-dd.
                        var mainIndicatorRowsItems = ViewModel?.MainIndicatorRowsItems?.Take(10)?.ToList();
                        if (mainIndicatorRowsItems?.Count > 0)
                        {
                            for (int i = mainIndicatorRowsItems.Count - 1; i >= 0; i--)
                            {
                                var model = mainIndicatorRowsItems[i];
                                double itemValue;
                                DateTime itemLabel;
                                // "epsjb" is the fallback property for main-indicator rows; each
                                // of the other cases passes its own fallback name in the same way.
                                if (double.TryParse(GetChartData(model, memberPath, "epsjb"), out itemValue) && DateTime.TryParse(model.reportdate, out itemLabel))
                                {
                                    values.Add(itemValue);
                                    labels.Add(itemLabel.ToString("yyyy-MM-dd"));
                                }
                            }
                        }
                        break;
                    case FinancialType.IncomeStatement:
                        var incomeStatements = ViewModel?.IncomeStatements?.Take(10)?.ToList();
                        if (incomeStatements?.Count > 0)
                        {
                            for (int i = incomeStatements.Count - 1; i >= 0; i--)
                            {
                                var model = incomeStatements[i];
                                double itemValue;
                                DateTime itemLabel;
                                if (double.TryParse(GetChartData(model, memberPath, "totaloperatereve"), out itemValue) && DateTime.TryParse(model.reportdate, out itemLabel))
                                {
                                    values.Add(itemValue);
                                    labels.Add(itemLabel.ToString("yyyy-MM-dd"));
                                }
                            }
                        }
                        break;
                    case FinancialType.AssetsAndLiabilities:
                        var data3 = ViewModel?.AssetsAndLiabilitiesRowsItems?.Take(10)?.ToList();
                        if (data3?.Count > 0)
                        {
                            for (int i = data3.Count - 1; i >= 0; i--)
                            {
                                var model = data3[i];
                                double itemValue;
                                DateTime itemLabel;
                                if (double.TryParse(GetChartData(model, memberPath, "monetaryfund"), out itemValue) && DateTime.TryParse(model.reportdate, out itemLabel))
                                {
                                    values.Add(itemValue);
                                    labels.Add(itemLabel.ToString("yyyy-MM-dd"));
                                }
                            }
                        }
                        break;
                    case FinancialType.CashFlow:
                        var data4 = ViewModel?.CashFlows?.Take(10)?.ToList();
                        if (data4?.Count > 0)
                        {
                            for (int i = data4.Count - 1; i >= 0; i--)
                            {
                                var model = data4[i];
                                double itemValue;
                                DateTime itemLabel;
                                if (double.TryParse(GetChartData(model, memberPath, "salegoodsservicerec"), out itemValue) && DateTime.TryParse(model.reportdate, out itemLabel))
                                {
                                    values.Add(itemValue);
                                    labels.Add(itemLabel.ToString("yyyy-MM-dd"));
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Points are added to the existing series, but the axis labels are replaced with a
                // new list. The tips are shown when no row produced a point.
                values?.ForEach(x => Cs_FinancialData.Values.Add(x));
                ax_FinancialDataX.Labels = labels;
                if (values == null || values?.Count == 0)
                    Tb_FinancialDataTips.Visibility = Visibility.Visible;
            }));
        }
        /// <summary>
        /// Reads a string property by name through reflection. A null or empty name becomes
        /// defaultName. If the named property is missing and differs from the default, the default
        /// property is read instead. For example, a missing "roe" falls back to "epsjb". The
        /// property must be a string, or the cast throws. When nothing matches, the empty result
        /// fails double.TryParse, so the caller skips that row.
        /// </summary>
        private string GetChartData<T>(T t, string name, string defaultName) where T : class, new()
        {
            var result = string.Empty;
            var type = t.GetType();
            if (string.IsNullOrEmpty(name))
                name = defaultName;
            var property = type.GetProperties()?.FirstOrDefault(p => p.Name == name);
            if (property != default(PropertyInfo))
                result = (string)property.GetValue(t, null);
            else if (name != defaultName)
            {
                property = type.GetProperties()?.FirstOrDefault(p => p.Name == defaultName);
                if (property != default(PropertyInfo))
                    result = (string)property.GetValue(t, null);
            }
            return result;
        }
        /// <summary>
        /// Switches the chart to the selected row's field and title, then replots from the data the
        /// view model already holds, without calling LoadData.
        /// </summary>
        private void Financial_RowSelected(object sender, RowSelectedEventArgs e)
        {
            if (e != null && e.Model != null)
            {
                PART_Dispaly.Text = e.Model.Title;
                _MemberPath = e.Model.MemberPath;
                RefreshFinancialData(e.Type);
                SetFinancialChartLabelPoint(e.Model);
            }
        }
        /// <summary>
        /// Chooses how point tooltips are formatted from the header model's type. Null and Text
        /// share the Chinese-unit format, and Number uses the model's Format, captured by the
        /// lambda. An unrecognised type leaves the previous formatter in place. A null model
        /// changes nothing.
        /// </summary>
        private void SetFinancialChartLabelPoint(FinancialHeadModel model)
        {
            if (model == null)
                return;
            switch (model.Type)
            {
                case StringConvertType.Null:
                case StringConvertType.Text:
                    Cs_FinancialData.LabelPoint = point =>
                    {
                        return point.Y.TryConvertToChineseUnitNumber();
                    };
                    break;
                case StringConvertType.Percentage:
                    Cs_FinancialData.LabelPoint = point =>
                    {
                        return point.Y.TryPercentConverts();
                    };
                    break;
                case StringConvertType.Number:
                    Cs_FinancialData.LabelPoint = point =>
                    {
                        return point.Y.TryConverts(model.Format);
                    };
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Bar X positions start at 0, so moving the section to -100 takes the highlight off the
        /// visible range; the tooltip is hidden as well.
        /// </summary>
        private void IndustryComparison_MouseLeave(object sender, MouseEventArgs e)
        {
            as_IndustryComparisonX.Value = -100;
            Cc_IndustryComparison.HideTooltip();
        }

        /// <summary>
        /// Returns early until both axes are attached to a chart and a series exists. Otherwise it
        /// maps the mouse position to chart values and finds the nearest point of the first series
        /// along X, then moves the highlight section there and shows its tooltip.
        /// </summary>
        private void IndustryComparison_MouseMove(object sender, MouseEventArgs e)
        {
            var cartesianChart = (CartesianChart)sender;
            if (cartesianChart?.AxisX?.Chart == null || cartesianChart.AxisY?.Chart == null || cartesianChart.Series?.Count <= 0)
            {
                return;
            }
            var mousePos = e.GetPosition(cartesianChart);
            var pointToChartValues = cartesianChart.ConvertToChartValues(mousePos, 0, 0);
            var point = cartesianChart.Series[0].ClosestPointTo(pointToChartValues.X, AxisOrientation.X);
            if (point != null)
            {
                as_IndustryComparisonX.Value = point.X;
                cartesianChart.ShowDataToopTip(cartesianChart, point);
            }
        }
    }
}
