/*
 * Shows one titled chart series for a FinancialChartModel supplied through the ViewSource
 * dependency property. Each change of ViewSource reaches OnViewSourceChanged, which calls Init.
 * Init resets the chart, sets the title and the Y-axis formatter, and picks a point-label format
 * from the model's Type. It then loads the X labels and values and shows a tips text when there
 * are no labels. The ChartValues collection made in the constructor lives as long as the control
 * and is refilled in place.
 */
using LANBENOR.Model;
using LANBENOR.Utility;
using LiveCharts;
using LiveCharts.Wpf;
using System;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 分红配股
    /// </summary>
    public partial class DividendChart : UserControl
    {
        public DividendChart()
        {
            InitializeComponent();
            // Created once here so that Init can call Values.Clear and Add with no null check.
            Cs_FinancialData.Values = new ChartValues<double>();
        }

        public FinancialChartModel ViewSource
        {
            get { return (FinancialChartModel)GetValue(ViewSourceProperty); }
            set { SetValue(ViewSourceProperty, value); }
        }

        /// <summary>
        /// Two-way by default with a null default value; OnViewSourceChanged runs whenever the
        /// value changes.
        /// </summary>
        public static readonly DependencyProperty ViewSourceProperty =
            DependencyProperty.Register("ViewSource", typeof(FinancialChartModel), typeof(DividendChart),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnViewSourceChanged)));

        private static void OnViewSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is DividendChart ctrl)
            {
                // A null or non-model value is ignored, so the chart keeps showing whatever the
                // previous model put there.
                if (e.NewValue is FinancialChartModel model)
                {
                    ctrl.Init(model);
                }
            }
        }

        protected void Init(FinancialChartModel chartModel)
        {
            // Clear detaches whatever label list the X axis still holds from the previous model.
            Clear();
            Tb_Title.Text = chartModel.Title;
            ax_FinancialDataY.LabelFormatter = (value) => StrategyExtension.TryConvertToChineseUnitNumber(value);
            Cs_FinancialData.Values.Clear();
            // For a Type outside the listed cases, LabelPoint is left as it was. For example, a
            // Percent_Format model followed by a model of another type still labels points as
            // percentages.
            SetFinancialChartLabelPoint(chartModel);
            ax_FinancialDataX.Labels = chartModel.Labels;
            chartModel.Values?.ForEach(x => Cs_FinancialData.Values.Add(x));
            // The tips text depends only on labels: null or empty Labels shows it even when Values
            // holds points.
            if ((chartModel.Labels?.Count ?? 0) > 0)
                Tb_FinancialDataTips.Visibility = Visibility.Collapsed;
            else
                Tb_FinancialDataTips.Visibility = Visibility.Visible;
        }

        private void SetFinancialChartLabelPoint(FinancialChartModel model)
        {
            if (model == null)
            {
                return;
            }
            switch (model.Type)
            {
                case StringConvertType.Unite_Chinese:
                case StringConvertType.Unite_Time:
                    Cs_FinancialData.LabelPoint = (point) => StrategyExtension.TryConvertToChineseUnitNumber(point.Y);
                    break;
                case StringConvertType.Percent_Format:
                    Cs_FinancialData.LabelPoint = (point) => StrategyExtension.TryPercentConverts(point.Y);
                    break;
                case StringConvertType.Other_Time:
                    // The lambda captures model, so model.Format is read each time a point label
                    // is built, not once when the formatter is assigned.
                    Cs_FinancialData.LabelPoint = (point) => StrategyExtension.TryConverts(point.Y, model.Format);
                    break;
                default:
                    return;
            }

        }

        private void Clear()
        {
            Cs_FinancialData.Values?.Clear();
            ax_FinancialDataX.Labels = null;
        }
    }
}
