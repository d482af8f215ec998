/*
 * Stores the chart's loaded business data and hands it out through the IBusinessData getters. Each
 * getter returns the field's reference as is, not a copy.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// 中尺寸K线图：副图（ChartPanel）向它取图表已载入的业务数据
    /// </summary>
    public class MidKLineChart : ContentControl, IBusinessData
    {
        private List<HSHKPositionKline> _hshkPositionKlines;
        private List<HSHKSecCapitalKline> _hshkSecCapitalKlines;
        private QuoteAdaptCapitalDDZRsp _yzdxCapital;

        /// <summary>
        /// The caller gets this exact list, so changing it changes the chart's own data.
        /// </summary>
        public List<HSHKPositionKline> GetHSHKPositionKline() => _hshkPositionKlines;

        public List<HSHKSecCapitalKline> GetHHSHKSecCapitalKline() => _hshkSecCapitalKlines;

        public QuoteAdaptCapitalDDZRsp GetYZDXCapital() => _yzdxCapital;
    }
}
