using System.Windows.Controls;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 大图K线走势区
    /// </summary>
    public class BigKLineChart : ContentControl
    {
        private readonly Charts.KLineChart _chart = new Charts.KLineChart();

        private string _indexName;

        public BigKLineChart()
        {
            Content = _chart;
        }

        /// <summary>
        /// 显示证券的日K，小图只开指标 indexName，并取它的游资进出资金数据
        /// </summary>
        public void SetData(LANBENOR.Model.SecQuote quote, string indexName)
        {
            if (_indexName != null)
                _chart.RemoveChartForSmallChart(_indexName);
            _indexName = indexName;
            _chart.AddChartForSmallChart(indexName);
            _chart.SetData(LANBENOR.Model.E_K_LINE_TYPE.E_KLT_YZJC, quote);
            _chart.StartYZJCDataFetch(quote);
        }

        /// <summary>回到第一个周期（日K）重新显示当前证券</summary>
        public void SetFirstCheck()
        {
            if (_chart.BaseStockInfo != null)
                SetData(_chart.BaseStockInfo, _indexName);
        }
    }
}
