/*
 * Renders a titled single-series chart from a FinancialChartModel bound to ViewSource, following
 * the same steps as DividendChart. A property change calls Init, which clears old data, sets the
 * title, the Y-axis formatter and the point-label format, and then fills the labels and values.
 * Init toggles the tips text according to whether any labels exist.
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
    public partial class FinancialChart : UserControl
    {
        public FinancialChart()
        {
            InitializeComponent();
            // The collection is built once and reused; Init only clears and refills it, and does
            // not null-check it.
            Cs_FinancialData.Values = new ChartValues<double>();
        }

        public FinancialChartModel ViewSource
        {
            get { return (FinancialChartModel)GetValue(ViewSourceProperty); }
            set { SetValue(ViewSourceProperty, value); }
        }

        /// <summary>
        /// Registered with a null default and two-way binding by default, so a binding with no
        /// explicit mode writes back to its source.
        /// </summary>
        public static readonly DependencyProperty ViewSourceProperty =
            DependencyProperty.Register("ViewSource", typeof(FinancialChartModel), typeof(FinancialChart),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, new PropertyChangedCallback(OnViewSourceChanged)));

        private static void OnViewSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FinancialChart ctrl)
            {
                // Only a FinancialChartModel triggers Init; setting null leaves the last title,
                // labels and values on screen.
                if (e.NewValue is FinancialChartModel model)
                {
                    ctrl.Init(model);
                }
            }
        }

        protected void Init(FinancialChartModel chartModel)
        {
            // Clear also detaches the list the X axis still holds from the last model.
            Clear();
            Tb_Title.Text = chartModel.Title;
            ax_FinancialDataY.LabelFormatter = (value) => StrategyExtension.TryConvertToChineseUnitNumber(value);
            Cs_FinancialData.Values.Clear();
            // Runs before the values are added. If the Type matches no case, the formatter from an
            // earlier model stays in effect.
            SetFinancialChartLabelPoint(chartModel);
            ax_FinancialDataX.Labels = chartModel.Labels;
            chartModel.Values?.ForEach(x => Cs_FinancialData.Values.Add(x));
            // Labels that are null count as zero, so the tips text shows whenever no X labels
            // exist, whatever Values holds.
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
                // Unite_Time shares the Chinese-unit formatter with Unite_Chinese.
                case StringConvertType.Unite_Time:
                    Cs_FinancialData.LabelPoint = (point) => StrategyExtension.TryConvertToChineseUnitNumber(point.Y);
                    break;
                case StringConvertType.Percent_Format:
                    Cs_FinancialData.LabelPoint = (point) => StrategyExtension.TryPercentConverts(point.Y);
                    break;
                case StringConvertType.Other_Time:
                    // model.Format is read through the closure at label time, so later changes to
                    // it on this model show up in the labels.
                    Cs_FinancialData.LabelPoint = (point) => StrategyExtension.TryConverts(point.Y, model.Format);
                    break;
                default:
                    return;
            }

        }

        /// <summary>
        /// The null-conditional lets Clear run even if Values was never set, unlike the unguarded
        /// Values.Clear in Init.
        /// </summary>
        private void Clear()
        {
            Cs_FinancialData.Values?.Clear();
            ax_FinancialDataX.Labels = null;
        }
    }
}
