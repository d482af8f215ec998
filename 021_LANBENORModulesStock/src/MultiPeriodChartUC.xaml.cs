/*
 * Shows one security in four K-line charts at once, at 60-minute, day, week and month periods,
 * each fed the same snapshot. SetData stores the paging list and position, makes the control
 * visible and takes focus so that PageUp and PageDown reach it. Each page step wraps around the
 * list, redraws all four charts and raises ChangeTitleStockName. Closing hides the control and, by
 * default, clears the charts.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.ControlsLibrary.Charts;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// 多周期浮窗：同一证券的 60 分、日、周、月 K 线并排显示，PageUp/PageDown 在所给列表中翻动证券
    /// </summary>
    public partial class MultiPeriodChartUC : UserControl
    {
        /// <summary>
        /// 翻到另一只证券时给出其名称和行情
        /// </summary>
        public event Action<string, MQuote> ChangeTitleStockName;

        private Panel _parent;

        private List<MQuote> _stockList;

        private int _index;

        private MQuote _quote;

        public MultiPeriodChartUC()
        {
            InitializeComponent();
            PreviewKeyDown += MultiPeriodChartUC_PreviewKeyDown;
        }

        /// <summary>
        /// Pairs each chart with its period. Every method that touches all the charts goes through
        /// this list.
        /// </summary>
        private IEnumerable<Tuple<KLineChart, E_K_LINE_TYPE>> Charts => new[]
        {
            Tuple.Create(chart60Min, E_K_LINE_TYPE.E_KLT_60_MIN),
            Tuple.Create(chartDay, E_K_LINE_TYPE.E_KLT_DAY),
            Tuple.Create(chartWeek, E_K_LINE_TYPE.E_KLT_WEEK),
            Tuple.Create(chartMonth, E_K_LINE_TYPE.E_KLT_MONTH),
        };

        public void SetParent(Panel parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// data: 翻动用的证券列表、当前序号、当前证券、列表是否来自左侧列表
        /// </summary>
        public void SetData(string secCode, Tuple<List<MQuote>, int, MQuote, bool> data)
        {
            _stockList = data?.Item1;
            // Without data the index is -1 and there is no list, so paging keys are ignored. The
            // quote is then built from secCode alone.
            _index = data?.Item2 ?? -1;
            _quote = data?.Item3 ?? new MQuote(secCode);
            Visibility = Visibility.Visible;
            Show(_quote);
            Focus();
        }

        /// <summary>
        /// 在所有周期图上打开指标
        /// </summary>
        public void SetIndex(string identity)
        {
            foreach (var c in Charts)
                c.Item1.AddChartForSmallChart(identity);
        }

        /// <summary>
        /// 关闭浮窗；isClearData 为 true 时清空图表
        /// </summary>
        public void HideHandlerDialog(bool isClearData = true)
        {
            Visibility = Visibility.Collapsed;
            if (isClearData)
            {
                foreach (var c in Charts)
                    c.Item1.DrawEmptyChart();
            }
        }

        private void Show(MQuote quote)
        {
            // Uses the quote's own snapshot, falling back to QuoteCore's current quote for that
            // code.
            var snapshot = quote.Snapshot ?? QuoteCore.GetQuote(quote.SecCode);
            tbTitle.Text = quote.StockName;
            foreach (var c in Charts)
                c.Item1.SetData(c.Item2, snapshot);
        }

        private void MultiPeriodChartUC_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only PageUp and PageDown are handled, and only when the list is non-empty; other
            // keys pass through.
            if (_stockList == null || _stockList.Count == 0 || (e.Key != Key.PageUp && e.Key != Key.PageDown))
                return;
            // Wraps at both ends: with 5 stocks, PageUp from 0 goes to 4 and PageDown from 4 goes
            // to 0. An index of -1 moves to 0 on PageDown.
            _index = e.Key == Key.PageUp
                ? (_index <= 0 ? _stockList.Count - 1 : _index - 1)
                : (_index >= _stockList.Count - 1 ? 0 : _index + 1);
            _quote = _stockList[_index];
            Show(_quote);
            ChangeTitleStockName?.Invoke(_quote.StockName, _quote);
            // Marking the key handled in the preview stage keeps it from reaching the charts.
            e.Handled = true;
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            HideHandlerDialog();
        }
    }
}
