namespace LANBENOR.Model
{
    using System.Collections.Generic;

    /// <summary>
    /// 垫背窗口数量
    /// </summary>
    public class KLPropertyIndexWindsNum : KLPropertyModel<IndexWindsNumModel>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KLPropertyIndexWindsNum"/> 类的新实例。
        /// </summary>
        /// <param name="lineType">K线类型</param>
        public KLPropertyIndexWindsNum(E_K_LINE_TYPE lineType) : base(KLPropertyEnum.IndexWindowNum, lineType)
        {
        }

        /// <summary>
        /// Setshe property default value
        /// </summary>
        public override void SetPropertyDefaultValue()
        {
            this.PropertyValue = new IndexWindsNumModel();

            // KLType is already set by the two-argument base constructor. Trend charts default to
            // SEC and VOL; every other line type defaults to MACD and KDJ.
            if (KLType == E_K_LINE_TYPE.E_TREND)
            {
                this.PropertyValue.StockCharts = new List<string>() { "SEC", "VOL" };
            }
            else
            {
                this.PropertyValue.StockCharts = new List<string>() { "MACD", "KDJ" };
            }
        }
    }
}
