/*
 * Shared format strings, a placeholder text and two hex colors for chart display.
 */
namespace LANBENOR.Model
{
    public class ChartConst
    {
        #region 公共
        public const string NULL_DISPLAY_VALUE = "---";

        public const string PERCENT_FORMAT = "P2";
        public const string VOLUMN_FORMAT = "N2";
        /// <summary>
        /// The backslash makes each slash literal instead of the culture's date separator; P2 above
        /// gives 0.1234 as 12.34% under en-US.
        /// </summary>
        public const string DATE_FORMAT = @"yyyy\/MM\/dd";
        public const string TIME_FORMAT = @"MM\/dd HH:mm";
        public const string CATIME_FORMAT = @"MM\/dd HH:mm:ss";
        public const string LOG_TIME_FORMAT = @"yyyy-MM-dd HH:mm:ss";
        public const string BORDER_COLOR = @"#D3D9DD";
        public const string GRAY_COLOR = @"#596271";
        #endregion
    }
}
