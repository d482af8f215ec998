namespace LANBENOR.Utility
{
    /// <summary>
    /// 图表刻度的格式
    /// </summary>
    public static class FormatConst
    {
        /// <summary>最新数据（价格）：两位小数</summary>
        public const string CHART_LATEST_DATA_FORMAT = "F2";

        /// <summary>分时图的时间轴</summary>
        public const string CHART_DATE_INTRADAY_FORMAT = "HH:mm";
    }
}
