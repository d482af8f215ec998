using System.Collections.Generic;
using System.Windows.Controls;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;

namespace LANBENOR.ControlsLibrary.Charts
{
    /// <summary>
    /// K线图：主图和各指标副图（ChartPanel）的容器；副图向它取图表已载入的业务数据
    /// </summary>
    public class KLineChart : ContentControl, IBusinessData
    {
        private List<StockTrendItem> _rzrqList;
        private List<MagicWaveHisInfo> _magicWaveHisInfos;
        private List<BullBearTrendSigParam> _bullBearTrendSigs;
        private List<HSHKPositionKline> _hshkPositionKlines;
        private List<HSHKSecCapitalKline> _hshkSecCapitalKlines;
        private QuoteAdaptCapitalDDZRsp _yzdxCapital;

        /// <summary>
        /// TD 策略的K线信息
        /// </summary>
        public List<TDPolicyKlineInfo> TDPolicyKlineInfos { get; private set; }

        /// <summary>
        /// 融资融券数据
        /// </summary>
        public List<StockTrendItem> GetRZRQList() => _rzrqList;

        /// <summary>
        /// T-Wave 冲浪图数据
        /// </summary>
        public List<MagicWaveHisInfo> GetMagicWaveHisInfo() => _magicWaveHisInfos;

        /// <summary>
        /// 牛熊趋势信号
        /// </summary>
        public List<BullBearTrendSigParam> GetBullBearTrendSig() => _bullBearTrendSigs;

        public List<HSHKPositionKline> GetHSHKPositionKline() => _hshkPositionKlines;

        public List<HSHKSecCapitalKline> GetHHSHKSecCapitalKline() => _hshkSecCapitalKlines;

        public QuoteAdaptCapitalDDZRsp GetYZDXCapital() => _yzdxCapital;
    }
}
