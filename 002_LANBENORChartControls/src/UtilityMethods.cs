/*
 * Extension and helper methods that compare doubles against zero within a small tolerance and
 * scale large numbers into 万 or 亿 units for display. GetChineseUnit picks a unit from the digit
 * count, and ConvertToUnitNumber divides and formats by the same kind of rule; neither appends the
 * unit text to the number.
 */
using System;

namespace LANBENOR.ChartControls
{
    /// <summary>
    /// 常用共有方法
    /// </summary>
    public static class UtilityMethods
    {
        #region 兼容小数计算
        /// <summary>
        /// 判断小数是否等于0
        /// </summary>
        /// <param name="value">数值</param>
        /// <returns>是否等于0</returns>
        public static bool IsZero(double value)
        {
            // Values within ±0.0000004 count as zero, bounds included; BigThanZero and
            // SmallThanZero take the two sides outside that band, so each finite value meets
            // exactly one of the three and NaN meets none.
            return value >= -0.0000004 && value <= 0.0000004;
        }

        /// <summary>
        /// 判断小数是否大于0
        /// </summary>
        /// <param name="value">数值</param>
        /// <returns>是否大于0</returns>
        public static bool BigThanZero(double value)
        {
            return value > 0.0000004;
        }

        /// <summary>
        /// 判断小数是否小于0
        /// </summary>
        /// <param name="value">数值</param>
        /// <returns>是否小于0</returns>
        public static bool SmallThanZero(double value)
        {
            return value < -0.0000004;
        }
        #endregion

        /// <summary>
        /// 转化为万或亿单位
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="unit">要转换的单位</param>
        /// <param name="format">转换后的格式要求</param>
        /// <returns>转换后的字符串</returns>
        public static string ConvertToUnitNumber(this double data, string unit = null, string format = null)
        {
            // Digits are counted on the absolute value rounded to a whole number, so the sign is
            // ignored; e.g. -56789.4 gives "56789", 5 digits.
            string numStr = (Math.Abs(data)).ToString("0");

            if (format == null)
            {
                format = "0.##";
            }

            if (unit == null)
            {
                // With no unit, more than 8 digits divides by 100000000 and more than 4 divides by
                // 10000, rounding to 2 places; e.g. 123456789 gives "1.23" and 56789 gives "5.68"
                // with the default "0.##" format.
                if (numStr.Length > 8)
                {
                    return Math.Round(data / 100000000, 2).ToString(format);
                }
                else if (numStr.Length > 4)
                {
                    return Math.Round(data / 10000, 2).ToString(format);
                }
                else
                {
                    return Math.Round(data, 2).ToString(format);
                }
            }
            else
            {
                if (unit == "万")
                {
                    return Math.Round(data / 10000, 2).ToString(format);
                }
                else if (unit == "亿")
                {
                    return Math.Round(data / 100000000, 2).ToString(format);
                }
                else if (unit == "#") //兼容旧格式，取整，BiggerNumberConvert
                {
                    // The "#" unit rounds to a whole number and ignores format; any unit string
                    // not matched above just rounds to 2 places.
                    return Math.Round(data, 0).ToString();
                }
                else
                {
                    return Math.Round(data, 2).ToString(format);
                }
            }
        }

        /// <summary>
        /// 手(量)
        /// 成交量计算成 手，成交量/100
        /// 1手=100股
        /// </summary>
        /// <param name="data">成交量</param>
        /// <returns>手数</returns>
        public static double ConvertToHandle(this double data)
        {
            // e.g. 12345 becomes 123.45.
            return Math.Round((data / 100), 2);
        }

        /// <summary>
        /// 获取对应的单位
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="isTrend">是否趋势分析</param>
        /// <returns>单位</returns>
        public static string GetChineseUnit(this double data, bool isTrend = false)
        {
            string numStr = (Math.Abs(data)).ToString("0");
            // Outside trend mode both thresholds move up by two digits, so 亿 needs more than 10
            // digits and 万 more than 6. In trend mode the limits are 8 and 4, as in
            // ConvertToUnitNumber; e.g. 12345 is 万 in trend mode but "#" otherwise.
            int intPointLimit = 0;
            if (!isTrend)
            {
                intPointLimit += 2;
            }

            if (numStr.Length > (8 + intPointLimit))
            {
                return "亿";
            }
            else if (numStr.Length > (4 + intPointLimit))
            {
                return "万";
            }
            else
            {
                return "#";
            }
        }
    }
}
