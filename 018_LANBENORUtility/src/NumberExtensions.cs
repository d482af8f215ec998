/*
 * Formats numbers for display in Chinese units (万, 亿, 万亿, 京), optionally counting stock volume in
 * 手, and converts between small integers and Chinese numeral words. Most formatters measure
 * magnitude from the length of the absolute value rounded to whole digits. They then pick a
 * divisor of 10^4, 10^8, 10^12 or 10^16, round, format and append a unit. The 手 variants raise the
 * thresholds by two digits and divide small counts by 100. The float, double, int, long and string
 * overloads differ in rounding, format strings and whether digit reaches the unit branches; all
 * methods are static and keep no state, so call order does not matter.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace LANBENOR.Utility
{
    /// <summary>
    /// Unit branches are chosen by the length of Math.Abs(value).ToString("0"), the whole digits of
    /// the rounded value. Length above 4 means the value rounds to at least 1e4 (万), above 8 to at
    /// least 1e8 (亿), above 12 to at least 1e12, above 16 to at least 1e16, and above 20 to at
    /// least 1e20. Math.Round rounds halves to even, so 0.125 becomes 0.12.
    /// </summary>
    public static class NumberExtensions
    {
        /// <summary>
        /// 转成价格类型的字符串显示，默认格式是：0.00
        /// 如果precision小于0，直接输出
        /// </summary>
        /// <param name="data"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static string PriceToStr(this float data, int precision)
        {
            // Only -1 takes the raw ToString path; any other value goes into the fixed-point
            // specifier, so 3.14159f with precision 2 gives "3.14" and precision 0 gives "3".
            if (precision == -1)
                return data.ToString();

            return data.ToString("F" + precision);
        }

        /// <summary>
        /// 转成价格类型的字符串显示(添加前缀+)，默认格式是：0.00
        /// 如果precision小于0，直接输出
        /// </summary>
        /// <param name="data"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static string PriceToStrWithPrefix(this float data, int precision)
        {
            // Only strictly positive values get the "+"; zero prints with no sign and negatives
            // keep the "-" from formatting, so 1.5f with 2 gives "+1.50" and -1.5f gives "-1.50".
            if (data > 0)
                return "+" + data.PriceToStr(precision);

            return data.PriceToStr(precision);
        }

        /// <summary>
        /// 显示[万/亿]
        /// </summary>
        /// <param name="data"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string ConvertToChineseUnitNumber(this float data, Int32 digit = -1)
        {
            // digit affects only the plain branch at the end; a negative digit gives an empty
            // specifier, which formats like ToString(). The 万 and 亿 branches always use two
            // decimals.
            string digitFormat = digit < 0 ? string.Empty : "F" + digit;
            // ToString("0") rounds before the length is counted, so 9999.6 becomes "10000" (five
            // characters) and goes to the 万 branch, where 0.99996 rounds to "1.00万".
            string strData = Math.Abs(data).ToString("0");
            // 56789 has five whole digits, so it falls to the 万 branch and shows "5.68万"; 141.75
            // has three and shows as it is.
            if (strData.Length > 8)//以亿为单位（保证5位数）
            {
                // 123456789 has nine whole digits, so it is divided by 1e8 and shown as "1.23亿";
                // the sign of data is kept, because only the length test uses the absolute value.
                return (Math.Round(data / 100000000f, 2)).ToString("0.00") + "亿";
            }
            else if (strData.Length > 4)
            {
                return (Math.Round(data / 10000f, 2)).ToString("0.00") + "万";
            }
            // Below 1e4 the value is rounded to two places first and then formatted with
            // digitFormat, so digit 4 turns 12.3456 into "12.3500".
            return Math.Round(data, 2).ToString(digitFormat);
        }

        /// <summary>
        /// 参照和股票的处理转化成中文字符（全部数字）
        /// </summary>
        /// <param name="data"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string ToChineseUnitNumber(this Double data, Int32 digit = 2)
        {
            // Here digit sets both the rounding places and the F specifier in every branch, the
            // unit branches included, unlike the float overload.
            string digitFormat = digit < 0 ? string.Empty : "F" + digit;
            string strData = Math.Abs(data).ToString("0");

            if (strData.Length > 20)
            {
                // At 1e20 and above, the raw value is returned without a unit.
                return data.ToString();
            }
            else if (strData.Length > 16)
            {
                // 2.5e17 has eighteen whole digits, so it is divided by 1e16 and prints "25.00京"
                // with digit 2.
                return (Math.Round(data / 10000000000000000D, digit)).ToString(digitFormat) + "京";
            }
            else if (strData.Length > 12)
            {
                // 3.456e12 has 13 whole digits, so it lands here and shows 3.456e12 / 1e12 =
                // "3.46万亿" with digit 2.
                return (Math.Round(data / 1000000000000D, digit)).ToString(digitFormat) + "万亿";
            }
            else if (strData.Length > 8)//以亿为单位（保证5位数）
            {
                return (Math.Round(data / 100000000D, digit)).ToString(digitFormat) + "亿";
            }
            else if (strData.Length > 4)
            {
                return (Math.Round(data / 10000D, digit)).ToString(digitFormat) + "万";
            }
            // Below 1e4 no unit is added: 1234.567 with digit 2 gives "1234.57".
            return Math.Round(data, digit).ToString(digitFormat);
        }

        /// <summary>
        /// 将数字转成指定的任意精度
        /// </summary>
        /// <param name="data"></param>
        /// <param name="format">期望的格式，默认格式(F2)</param>
        /// <returns></returns>
        public static string ToZoomNumber(this Double data, string format = "F2")
        {
            // Only a format whose text parses as an integer once every F is removed gives its
            // digit count, as "F3" gives 3. Any other format, such as "0.00", rounds to 0 places,
            // and a format containing N rounds to 4 places instead.
            int digit = format.IsNull() ? 0 : int.TryParse(format.Replace("F", string.Empty), out int digitInt) ? digitInt : 0;
            if (format.Contains("N"))
                digit = 4;

            // Values are scaled as in ToChineseUnitNumber but no unit is appended. 123456789 has
            // nine whole digits, so it is divided by 1e8 and "F2" prints "1.23".
            string strData = Math.Abs(data).ToString("0");

            // Values of 1e20 and above come back unscaled in default form, and format is not
            // applied.
            if (strData.Length > 20)
            {
                return data.ToString();
            }
            else if (strData.Length > 16)
            {
                return (Math.Round(data / 10000000000000000D, digit)).ToString(format);
            }
            else if (strData.Length > 12)
            {
                // The divisor leaves no trace in the output, so the caller has to know the scale:
                // 3.456e12 and 34560 both print "3.46" with "F2".
                return (Math.Round(data / 1000000000000D, digit)).ToString(format);
            }
            else if (strData.Length > 8)//以亿为单位（保证5位数）
            {
                return (Math.Round(data / 100000000D, digit)).ToString(format);
            }
            else if (strData.Length > 4)
            {
                return (Math.Round(data / 10000D, digit)).ToString(format);
            }
            return Math.Round(data, digit).ToString(format);
        }

        /// <summary>
        /// 将浮点数字转成 小于10000，大于10000显示亿元
        /// </summary>
        /// <param name="data"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string ConvertToChineseUnitNumberEx(this float data, Int32 digit = -1)
        {
            // digit reaches only the final plain branch; all three unit branches use two decimals
            // and a double divisor from Math.Pow.
            string digitFormat = digit < 0 ? string.Empty : "F" + digit;
            string strData = Math.Abs(data).ToString("0");
            // 5e12 has thirteen whole digits and prints "5.00万亿"; 5e9 has ten and prints "50.00亿".
            if (strData.Length > 12)//以亿为单位（保证5位数）
            {
                return (Math.Round(data / Math.Pow(10, 12), 2)).ToString("0.00") + "万亿";
            }
            else if (strData.Length > 8)//以亿为单位（保证5位数）
            {
                return (Math.Round(data / Math.Pow(10, 8), 2)).ToString("0.00") + "亿";
            }
            else if (strData.Length > 4)
            {
                return (Math.Round(data / Math.Pow(10, 4), 2)).ToString("0.00") + "万";
            }
            return Math.Round(data, 2).ToString(digitFormat);
        }

        /// <summary>
        /// 转成价格类型的字符串显示，默认格式是：0.00
        /// 如果precision小于0，直接输出
        /// </summary>
        /// <param name="data"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static string PriceToStr(this double data, int precision)
        {
            // Same rule as the float overload: only -1 bypasses the F specifier, so 2.0 with
            // precision 3 gives "2.000".
            if (precision == -1)
                return data.ToString();

            return data.ToString("F" + precision);
        }

        /// <summary>
        /// 转成价格类型的字符串显示(添加前缀+)，默认格式是：0.00
        /// 如果precision小于0，直接输出
        /// </summary>
        /// <param name="data"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static string PriceToStrWithPrefix(this double data, int precision)
        {
            if (data > 0)
                return "+" + data.PriceToStr(precision);
            return data.PriceToStr(precision);
        }

        /// <summary>
        /// 显示[万/亿]
        /// </summary>
        /// <param name="data"></param>
        /// <param name="needConvertToHand">是否需要转换成手</param>
        /// <param name="isTrend">是否为分时趋势图显示</param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string ConvertToChineseUnitNumber(this double data, bool needConvertToHand = false, bool isTrend = false, bool needDecimal = true, Int32 digit = -1)
        {
            // digit applies only to the plain and 手 branches; the unit branches use "0.00", or
            // whole numbers when needDecimal is false.
            string digitFormat = digit < 0 ? string.Empty : "F" + digit;

            var strData = Math.Abs(data).ToString("0");
            var verifyLength = 0;
            var unitStr = string.Empty;
            if (needConvertToHand)
            {
                // Counting in 手 raises every threshold by two characters and every divisor by 100.
                // 1234567 has seven whole digits, above 6, so it shows 1234567 / 1e6 = "1.23万手".
                verifyLength += 2;
                unitStr = "手";
            }
            // isTrend cancels the two-digit shift but leaves unitStr as 手. Trend values are
            // therefore measured like plain numbers yet still get 手 after 万 or 亿, and they skip
            // the divide-by-100 branch: 56789 shows "5.68万手".
            if (isTrend) //=true分时趋势图进来的都有212数字
            {
                verifyLength = 0;
            }
            // With 手, 123456789 has nine whole digits, which is not above 10 but is above 6, so it
            // shows 123456789 / 1e6 = "123.46万手".
            if (strData.Length > 8 + verifyLength)//以亿为单位（保证5位数）
            {
                var devNumber = Math.Pow(10, 8 + verifyLength);
                // Without decimals the rounded double is concatenated in its default form, so
                // 1.56e9 gives Math.Round(15.6, 0) = "16亿".
                if (!needDecimal) return (Math.Round(data / devNumber, 0)) + "亿" + unitStr;
                return (Math.Round(data / devNumber, 2)).ToString("0.00") + "亿" + unitStr;
            }
            else if (strData.Length > 4 + verifyLength)
            {
                var devNumber = Math.Pow(10, 4 + verifyLength);
                if (!needDecimal) return (Math.Round(data / devNumber, 0)) + "万" + unitStr;
                return (Math.Round(data / devNumber, 2)).ToString("0.00") + "万" + unitStr;
            }
            else if (unitStr == "手" && !isTrend)
            {
                //手为单位的需要除以100
                if (!needDecimal) return Math.Round((data / 100), 0) + unitStr;

                // A 手 count under the 万 threshold is divided by 100 and rounded to two places, so
                // 4567 gives "45.67手" with a negative digit, or "46手" when needDecimal is false.
                return Math.Round((data / 100), 2).ToString(digitFormat) + unitStr;
            }

            // Plain values lose the fraction when needDecimal is false, and 12.5 rounds to the
            // even "12".
            if (!needDecimal) return Math.Round(data, 0).ToString();
            return Math.Round(data, 2).ToString(digitFormat);
        }

        /// <summary>
        /// 将浮点数字转成 小于10000，大于10000显示亿元
        /// </summary>
        /// <param name="data"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string ConvertToChineseUnitNumberEx(this double data, bool needConvertToHand = false, bool isTrend = false, bool needDecimal = true, Int32 digit = -1)
        {
            // Matches the double ConvertToChineseUnitNumber in every branch except the last, where
            // the plain value is formatted without first being rounded to two places.
            string digitFormat = digit < 0 ? string.Empty : "F" + digit;

            var strData = Math.Abs(data).ToString("0");
            var verifyLength = 0;
            var unitStr = string.Empty;
            if (needConvertToHand)
            {
                verifyLength += 2;
                unitStr = "手";
            }
            if (isTrend) //=true分时趋势图进来的都有212数字
            {
                verifyLength = 0;
            }
            if (strData.Length > 8 + verifyLength)//以亿为单位（保证5位数）
            {
                var devNumber = Math.Pow(10, 8 + verifyLength);
                if (!needDecimal) return (Math.Round(data / devNumber, 0)) + "亿" + unitStr;
                return (Math.Round(data / devNumber, 2)).ToString("0.00") + "亿" + unitStr;
            }
            else if (strData.Length > 4 + verifyLength)
            {
                var devNumber = Math.Pow(10, 4 + verifyLength);
                if (!needDecimal) return (Math.Round(data / devNumber, 0)) + "万" + unitStr;
                return (Math.Round(data / devNumber, 2)).ToString("0.00") + "万" + unitStr;
            }
            else if (unitStr == "手" && !isTrend)
            {
                //手为单位的需要除以100
                if (!needDecimal) return Math.Round((data / 100), 0) + unitStr;
                return Math.Round((data / 100), 2).ToString(digitFormat) + unitStr;
            }

            if (!needDecimal) return Math.Round(data, 0).ToString();
            // With a negative digit the value prints at full precision, so 1.23456 stays
            // "1.23456"; digit 2 gives "1.23" from the F specifier alone.
            return data.ToString(digitFormat);
        }

        /// <summary>
        /// 将整数转换成数
        /// 转换（保证5位数）
        /// </summary>
        /// <param name="data"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string ConvertToChineseUnitNumberEx(this Int32 data, bool needConvertToHand = false, bool isTrend = false, bool needDecimal = true, Int32 digit = -1)
        {
            // Same branches as the double Ex overload; dividing by the double devNumber or by 100D
            // keeps the fraction that integer division would drop, so 4567 with 手 gives 45.67.
            string digitFormat = digit < 0 ? string.Empty : "F" + digit;
            var strData = Math.Abs(data).ToString("0");
            var verifyLength = 0;
            var unitStr = string.Empty;
            if (needConvertToHand)
            {
                verifyLength += 2;
                unitStr = "手";
            }
            if (isTrend) //=true分时趋势图进来的都有212数字
            {
                verifyLength = 0;
            }
            if (strData.Length > 8 + verifyLength)//以亿为单位（保证5位数）
            {
                var devNumber = Math.Pow(10, 8 + verifyLength);
                if (!needDecimal) return (Math.Round(data / devNumber, 0)) + "亿" + unitStr;
                return (Math.Round(data / devNumber, 2)).ToString("0.00") + "亿" + unitStr;
            }
            else if (strData.Length > 4 + verifyLength)
            {
                var devNumber = Math.Pow(10, 4 + verifyLength);
                if (!needDecimal) return (Math.Round(data / devNumber, 0)) + "万" + unitStr;
                return (Math.Round(data / devNumber, 2)).ToString("0.00") + "万" + unitStr;
            }
            else if (unitStr == "手" && !isTrend)
            {
                //手为单位的需要除以100
                if (!needDecimal) return Math.Round((data / 100D), 0) + unitStr;
                return Math.Round((data / 100D), 2).ToString(digitFormat) + unitStr;
            }

            if (!needDecimal) return Math.Round((double)data, 0).ToString();
            // The plain int is formatted directly, so digit 2 turns 123 into "123.00" and a
            // negative digit gives "123".
            return data.ToString(digitFormat);
        }

        /// <summary>
        /// 转换成人民币
        /// </summary>
        /// <param name="data">转换数据</param>
        /// <param name="needConvertToHand">是否需要转换为手</param>
        /// <param name="isTrend">是分时趋势转入</param>
        /// <param name="digit">精度</param>
        /// <returns></returns>
        public static string ToRMBUnitNumber(this double data, bool needConvertToHand = false, bool isTrend = false, bool needDecimal = true, int digit = -1)
        {
            // Differs from the double ConvertToChineseUnitNumber only in the 手 branch, which
            // floors instead of rounding and ignores needDecimal: 4567 shows "45手", and -4567
            // shows "-46手" because Math.Floor goes toward negative infinity.
            string digitFormat = digit < 0 ? string.Empty : "F" + digit;

            var strData = Math.Abs(data).ToString("0");
            var verifyLength = 0; //用于处理手
            var unitStr = string.Empty;
            if (needConvertToHand) //需要转手
            {
                verifyLength += 2;
                unitStr = "手";
            }
            if (isTrend) //=true分时趋势图进来的都有212数字
            {
                verifyLength = 0;
            }

            if (strData.Length > 8 + verifyLength) //以亿为单位（保证5位数）
            {
                var devNumber = Math.Pow(10, 8 + verifyLength);//经一开始变化后，就变成亿/手
                if (!needDecimal)
                {
                    return (Math.Round(data / devNumber, 0) + "亿" + unitStr);
                }
                return (Math.Round(data / devNumber, 2)).ToString("0.00") + "亿" + unitStr;
            }
            else if (strData.Length > 4 + verifyLength)
            {
                var devNumber = Math.Pow(10, 4 + verifyLength);//经一开始变化后，就变成万/手
                if (!needDecimal)
                {
                    return (Math.Round(data / devNumber, 0) + "万" + unitStr);
                }
                return (Math.Round(data / devNumber, 2)).ToString("0.00") + "万" + unitStr;
            }
            else if (unitStr == "手" && !isTrend)
            {
                //手为单位的需要除以100
                return (Math.Floor((data / 100))).ToString(digitFormat) + unitStr;
            }

            if (!needDecimal)
            {
                return Math.Round(data, 0).ToString();
            }
            return Math.Round(data, 2).ToString(digitFormat);
        }

        /// <summary>
        /// 显示[万/亿]：hasRMB 加"元"，isFlag 正数加"+"，hasNegative 保留负号，
        /// unit 为 -1 时按大小取单位，0 不带单位，1 万，2 亿；digit 为小数位数
        /// </summary>
        public static string ConvertToChineseUnitNumber(this double data, bool hasRMB, bool isFlag, bool hasNegative, int unit, int digit = 2)
        {
            // digit feeds only the F specifier and never Math.Round, so the formatting does the
            // rounding: 12.3456 with digit 2 prints "12.35".
            string format = "F" + digit;
            // When hasNegative is false the magnitude is shown, and the + flag is tested on the
            // signed data, so a negative value then prints with no sign at all.
            var value = hasNegative ? data : Math.Abs(data);
            var abs = Math.Abs(data);
            if (unit < 0)
            {
                // The automatic unit compares the actual magnitude rather than a rounded digit
                // count, so 9999.6 stays unit 0 and prints "9999.60" with digit 2, while the
                // length-based methods show "1.00万".
                unit = abs >= 100000000 ? 2 : abs >= 10000 ? 1 : 0;
            }
            // Any unit other than 1 or 2, including 0 and values above 2, gives the plain number;
            // -123456 with unit -1 and hasNegative true gives "-12.35万".
            string text = unit == 2 ? (value / 100000000).ToString(format) + "亿"
                : unit == 1 ? (value / 10000).ToString(format) + "万"
                : value.ToString(format);
            if (isFlag && data > 0)
            {
                text = "+" + text;
            }
            // 元 goes after everything else, so 150000000 with isFlag and hasRMB true gives
            // "+1.50亿元".
            return hasRMB ? text + "元" : text;
        }

        /// <summary>
        /// 显示[万/亿]，同原始框架的代码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ConvertToChineseUnitNumber(this double data, Int32 digits, bool needDecimal)
        {
            var strData = Math.Abs(data).ToString("0");
            // changeLen and tmp never change, so the thresholds are the plain 1e4 and 1e8 and no
            // suffix follows the unit.
            Int32 changeLen = 0;
            string tmp = string.Empty;

            if (strData.Length > 8 + changeLen)//以亿为单位（保证5位数）
            {
                double num = Math.Pow(10, 8 + changeLen);
                if (!needDecimal)
                    return (Math.Round(data / num, 0) + "亿" + tmp);
                return (Math.Round(data / num, digits) + "亿" + tmp);
            }
            else if (strData.Length > 4 + changeLen)
            {
                double num = Math.Pow(10, 4 + changeLen);
                if (!needDecimal)
                    return (Math.Round(data / num, 0) + "万" + tmp);
                // Rounded values use the double's default ToString, so trailing zeros vanish:
                // 120000 gives "12万", and 123456 with digits 2 gives "12.35万".
                return (Math.Round(data / num, digits) + "万" + tmp);
            }

            if (!needDecimal)
                return Math.Round(data, 0).ToString();
            return (Math.Round(data, digits)).ToString();
        }

        /// <summary>
        /// 转换数字长度方法，参照和股票的处理
        /// </summary>
        /// <param name="dataStr">股票数值</param>
        /// <param name="needConvertToHand">股票单位转手</param>
        /// <returns>带单位的股票数值</returns>
        public static string ConvertToChineseUnitNumber(this string dataStr, bool needConvertToHand = false, bool isTrend = false)
        {
            // Text that does not parse as a double under the current culture comes back unchanged,
            // so "abc" passes straight through.
            if (!double.TryParse(dataStr, out double data))
            {
                return dataStr;
            }
            var strData = Math.Abs(data).ToString("0");
            var verifyLength = 0; //用于处理手
            var unitStr = string.Empty;
            if (needConvertToHand) //需要转手
            {
                verifyLength += 2;
                unitStr = "手";
            }
            if (isTrend) //分时趋势图进来的都有212数字
            {
                verifyLength = 0;
            }

            // Results use the double's default ToString, so "123456789" gives "1.23亿". With 手 it
            // is not above 10 digits but is above 6, giving "123.46万手", while "4567" with 手 falls
            // to the last branch and shows "45.67手".
            if (strData.Length > 8 + verifyLength)//以亿为单位（保证5位数）
            {
                var dev = Math.Pow(10, 8 + verifyLength);//经一开始变化后，就变成亿/手

                return (Math.Round(data / dev, 2)).ToString() + "亿" + unitStr;
            }
            else if (strData.Length > 4 + verifyLength)
            {
                var dev = Math.Pow(10, 4 + verifyLength);//经一开始变化后，就变成万/手

                return (Math.Round(data / dev, 2)).ToString() + "万" + unitStr;
            }
            else if (unitStr == "手" && !isTrend)
            {
                //手为单位的需要除以100
                return (Math.Round((data / 100), 2)).ToString() + unitStr;
            }

            // Plain values are rounded to two places without padding, so "1234.5" returns
            // "1234.5".
            return (Math.Round(data, 2)).ToString();
        }

        /// <summary>
        /// 转换数字长度方法，参照和股票的处理
        /// 输入数字大于10000返回带亿或者万的字符串
        /// 输入数字小于10000，返回完整数字0.00
        /// </summary>
        /// <param name="dataStr">股票数值</param>
        /// <returns>带单位的股票数值</returns>
        public static string ConvertToChineseUnitNumber(string dataStr)
        {
            // This overload is not an extension method, so outside code calls it through the class
            // name; text that does not parse is returned as given.
            if (!double.TryParse(dataStr, out double data))
            {
                //string合法性处理
                return dataStr;
            }
            var strData = Math.Abs(data).ToString("0");
            // verifyLength stays 0, so the thresholds are the plain 1e4 and 1e8.
            Int32 verifyLength = 0;

            if (strData.Length > 8 + verifyLength)//以亿为单位（保证5位数）
            {
                var dev = Math.Pow(10, 8 + verifyLength);//经一开始变化后，就变成亿
                return (Math.Round(data / dev, 2)).ToString("0.00") + "亿";
            }
            else if (strData.Length > 4 + verifyLength)
            {
                var dev = Math.Pow(10, 4 + verifyLength);//经一开始变化后，就变成万
                return (Math.Round(data / dev, 2)).ToString("0.00") + "万";
            }
            // Every branch pads to two decimals with "0.00", so "5000" gives "5000.00" and
            // "123456" gives "12.35万".
            return (Math.Round(data, 2)).ToString("0.00");
        }

        /// <summary>
        /// 转为Double类型数据
        /// </summary>
        /// <param name="dStr"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static double ToDouble(this string dStr, double defaultValue = 0.00)
        {
            // Text that fails to parse, null included, gives defaultValue; the parse follows the
            // current culture's decimal and group separators.
            if (!double.TryParse(dStr, out double parseValue))
            {
                return defaultValue;
            }
            return parseValue;
        }

        /// <summary>
        /// 转成价格类型的字符串显示，默认格式是：0.00
        /// 如果precision小于0，直接输出
        /// </summary>
        /// <param name="data"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static string PriceToStr(this long data, int precision)
        {
            // The long value is exact, so precision only adds zeros: 5 with precision 2 gives
            // "5.00".
            if (precision == -1)
                return data.ToString();

            return data.ToString("F" + precision);
        }

        /// <summary>
        /// 转成价格类型的字符串显示(添加前缀+)，默认格式是：0.00
        /// 如果precision小于0，直接输出
        /// </summary>
        /// <param name="data"></param>
        /// <param name="precision"></param>
        /// <returns></returns>
        public static string PriceToStrWithPrefix(this long data, int precision)
        {
            if (data > 0)
                return "+" + data.PriceToStr(precision);

            return data.PriceToStr(precision);
        }

        /// <summary>
        /// 显示[万/亿]
        /// </summary>
        /// <param name="data"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string ConvertToChineseUnitNumber(this long data, Int32 digit = -1)
        {
            // digit applies only to values below 1e4. Larger values are divided as doubles and
            // formatted with "0.00", which does the rounding, so 123456 gives "12.35万".
            string digitFormat = digit < 0 ? string.Empty : "F" + digit;
            string strData = Math.Abs(data).ToString("0");
            if (strData.Length > 8)//以亿为单位（保证5位数）
            {
                return (data / 100000000D).ToString("0.00") + "亿";
            }
            else if (strData.Length > 4)
            {
                return (data / 10000D).ToString("0.00") + "万";
            }
            // A negative digit gives the plain integer, so 1234 stays "1234"; digit 1 gives
            // "1234.0".
            return data.ToString(digitFormat);
        }

        /// <summary>
        /// 把数字转换为中文
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public static string NumberToChinese(this Int32 number)
        {
            // The words are built recursively: the leading digit becomes a word, a place word is
            // chosen from the digit count, and the remaining digits go through NumberToChinese
            // again.
            string cApplyNum = string.Empty;
            string papplyNumStr = number.ToString();
            string tmp = papplyNumStr.Substring(0, 1);
            switch (tmp)
            {
                case "1":
                    // A leading 1 gives 一 only for the single digit 1, so 15 starts with its place
                    // word and becomes "十五", and 100 becomes "百".
                    if (papplyNumStr.Count() == 1)
                        cApplyNum = "一";
                    break;

                case "2":
                    // 2 is written 两, so 25 becomes "两十五".
                    cApplyNum = "两";
                    break;

                case "3":
                    cApplyNum = "三";
                    break;

                case "4":
                    cApplyNum = "四";
                    break;

                case "5":
                    cApplyNum = "五";
                    break;

                case "6":
                    cApplyNum = "六";
                    break;

                case "7":
                    cApplyNum = "七";
                    break;

                case "8":
                    cApplyNum = "八";
                    break;

                case "9":
                    cApplyNum = "九";
                    break;

                default:
                    // Because the remaining digits are re-parsed, a leading 0 occurs only for the
                    // value 0 itself; it adds no word, so 0 gives an empty string.
                    break;
            }

            if (papplyNumStr.Length > 1)
            {
                // The place word depends only on the total digit count: 2 and 6 digits give 十, 3
                // and 7 give 百, 4 gives 千, 5 gives 万, and 8 or more add none.
                switch (papplyNumStr.Length)
                {
                    case 2:
                    case 6:
                        cApplyNum += "十";
                        break;

                    case 3:
                    case 7:
                        cApplyNum += "百";
                        break;

                    case 4:
                        cApplyNum += "千";
                        break;

                    case 5:
                        cApplyNum += "万";
                        break;

                    default:
                        cApplyNum = cApplyNum ?? string.Empty;
                        break;
                }

                // The rest is re-parsed as an integer, which drops its leading zeros: 105 becomes
                // "百" + NumberToChinese(5) = "百五", and 1234 becomes "千两百三十四".
                cApplyNum += (NumberToChinese(Int32.Parse(papplyNumStr.Substring(1, papplyNumStr.Length - 1))));
            }

            return cApplyNum;
        }

        /// <summary>
        /// 把中文转换为数字
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        public static int ConvertToNumber(this string src)
        {
            // A numeral's index in strNum is its value, and a unit's index in strChar is its power
            // of ten, so 十 is 10^1, 百 10^2, 千 10^3, 万 10^4 and 亿 10^5.
            string strNum = "零一二三四五六七八九";
            string strChar = "个十百千万亿";
            // 零 is removed before parsing, so "三百零五" is read as "三百五".
            char[] cA = src.Replace("零", string.Empty).ToCharArray();
            int data = 0;
            if (string.IsNullOrEmpty(src) || string.IsNullOrWhiteSpace(src) || cA.Length == 0)
            {
                return 0;
            }
            // The first remaining character has to be a numeral from strNum; a string that starts
            // with a unit or any other character gives 0.
            if (strNum.IndexOf(cA[0]) == -1)
            {
                //首位字符转换非法
                return 0;
            }
            for (int i = 0; i < cA.Length; i++)
            {
                for (int j = 0; j < strChar.Length; j++)
                {
                    // Each unit adds the numeral just before it times its power: "三百二十五" gives
                    // 3×100 + 2×10, and the trailing 五 is added after the loop, for 325.
                    if (cA[i] == strChar[j] && cA[i] != '零')
                    {
                        data += (Convert.ToInt32(int.Parse(strNum.IndexOf(cA[i - 1]).ToString()) * Math.Pow(10, j)));
                    }
                }
            }
            // Only a final numeral counts as ones; "三百" ends with 百, so nothing more is added and
            // the result is 300.
            if (strNum.IndexOf(cA[cA.Length - 1]) != -1)
            {
                data += (strNum.IndexOf(cA[cA.Length - 1]));
            }
            return data;
        }

        /// <summary>
        ///  匹配字符串是否带横，匹配成功的话返回true
        /// </summary>
        /// <param name="s"></param>
        /// <param name="isMatch"></param>
        /// <returns></returns>
        public static Match MatchLine(this string s, out bool isMatch)
        {
            // Regex.Match finds the first "-" anywhere in s, so isMatch is true for both "a-b" and
            // "-5", and m.Index gives the position.
            Match m = Regex.Match(s, "-");
            isMatch = m.Success;
            return m;
        }

        /// <summary>
        ///  匹配字符串是否为数字，返回匹配结果
        /// </summary>
        /// <param name="s"></param>
        public static bool MatchNumber(this string s)
        {
            // Both digit runs and the point are optional, so "12", "-3.5", ".5" and "7." match,
            // and so do "+" and "." alone; exponents, spaces and group separators do not.
            return Regex.Match(s, @"^[+-]?\d*[.]?\d*$").Success;
        }

        /// <summary>
        /// 取整（舍去小数）；非数或超出 int 范围时为 defaultValue
        /// </summary>
        public static int ToInt(this double value, int defaultValue = 0)
        {
            // NaN and values outside the int range give defaultValue, and infinities count as
            // outside. In range, the cast drops the fraction toward zero, so 2.9 gives 2 and -2.9
            // gives -2.
            if (double.IsNaN(value) || value > int.MaxValue || value < int.MinValue)
            {
                return defaultValue;
            }
            return (int)value;
        }
    }
}
