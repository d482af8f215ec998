/*
 * Holds one volume tooltip's data: a buy/sell flag given at construction, which stays settable,
 * and three texts the caller has already formatted.
 */
namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 成交量提示的数据：总量、主动量、被动量
    /// </summary>
    public class VolumnChartToolTipModel
    {
        /// <summary>
        /// bsFlag：买卖方向
        /// </summary>
        public VolumnChartToolTipModel(int bsFlag)
        {
            BsFlag = bsFlag;
        }

        public int BsFlag { get; set; }

        /// <summary>
        /// 已格式化的总量、主动量、被动量（如“12.3万手”）
        /// </summary>
        public string Total { get; set; }

        public string Active { get; set; }

        public string Passtive { get; set; }
    }
}
