using System.Collections.Generic;
using System.Windows.Controls;
using LANBENOR.DataCenter;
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

        private SecQuote _baseStockInfo;

        /// <summary>
        /// K线周期
        /// </summary>
        public E_K_LINE_TYPE LineType { get; set; }

        /// <summary>
        /// 是否显示浮动信息窗
        /// </summary>
        public bool ShowPopup { get; set; }

        /// <summary>
        /// 图表所示证券的快照；设置时改订该证券的行情推送，推送到达时更新快照
        /// </summary>
        public SecQuote BaseStockInfo
        {
            get { return _baseStockInfo; }
            set
            {
                DisposeQuoteUpdated();
                _baseStockInfo = value;
                if (value != null)
                {
                    QuoteCore.Subscribe(value.sDtSecCode, this, OnQuoteUpdated);
                }
            }
        }

        private void OnQuoteUpdated(SecQuote quote)
        {
            if (quote != null && _baseStockInfo != null && quote.sDtSecCode == _baseStockInfo.sDtSecCode)
            {
                _baseStockInfo = quote;
            }
        }

        /// <summary>
        /// 重新取当前证券的行情快照
        /// </summary>
        public void RefreshStockInfo()
        {
            var quote = _baseStockInfo == null ? null : QuoteCore.GetQuote(_baseStockInfo.sDtSecCode);
            if (quote != null)
            {
                _baseStockInfo = quote;
            }
        }

        /// <summary>
        /// 退订当前证券的行情推送
        /// </summary>
        public void DisposeQuoteUpdated()
        {
            if (_baseStockInfo != null)
            {
                QuoteCore.UnSubscribe(_baseStockInfo.sDtSecCode, this, OnQuoteUpdated);
            }
        }
    }
}
