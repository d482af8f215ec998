/*
 * Holds default display colors for moving-average lines by period in days and for the three
 * Bollinger band lines, each as a "#RRGGBB" hex string constant.
 */
namespace LANBENOR.Model
{
    /// <summary>
    /// Being const, these strings are copied into calling assemblies at compile time, so changing
    /// one means rebuilding every assembly that reads it.
    /// </summary>
    public class LineColor
    {
        //5日均线的默认颜色
        public const string DEFAULT_MA_5_COLOR = "#F58F26";
        //10日线默认颜色
        public const string DEFAULT_MA_10_COLOR = "#188AE6";
        //20日均线默认颜色
        public const string DEFAULT_MA_20_COLOR = "#DD3481";
        //30日均线默认颜色
        public const string DEFAULT_MA_30_COLOR = "#00E600";
        //60日均线默认颜色
        public const string DEFAULT_MA_60_COLOR = "#02E2F4";
        //15日均线默认颜色
        public const string DEFAULT_MA_15_COLOR = "#0096FF";
        //45日均线默认颜色
        public const string DEFAULT_MA_45_COLOR = "#7992B1";
        //120日均线默认颜色
        public const string DEFAULT_MA_120_COLOR = "#FF3232";
        //240日均线默认颜色
        public const string DEFAULT_MA_240_COLOR = "#FFFFFF";
        //中
        public const string DEFAULT_BOLL_MID_COLOR = "#02E2F4";
        //上
        public const string DEFAULT_BOLL_UPPER_COLOR = "#FF3232";
        //下
        public const string DEFAULT_BOLL_LOWER_COLOR = "#229E22";
    }
}
