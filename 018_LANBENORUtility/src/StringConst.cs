/*
 * Text pieces for describing an index movement: the up and down trend words, the labels for its
 * reason and date, the terminator after the reason, and "--" for an unknown reason or date.
 */
namespace LANBENOR.Utility
{
    /// <summary>
    /// 界面文字常量（指数异动说明）
    /// </summary>
    public static class StringConst
    {
        public const string UP_TREND = "拉升";
        public const string DOWN_TREND = "下跌";
        public const string DEFAULT_ESTIMATED_REASON = "--";
        public const string DEFAULT_ESTIMATED_DATE = "--";
        public const string ESTIMATED_REASON = "异动原因：";
        public const string ESTIMATED_REASON_END = "；";
        public const string ESTIMATED_DATE = "异动日期：";
    }
}
