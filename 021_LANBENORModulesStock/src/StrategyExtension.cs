/*
 * Formats numbers as display text: fixed-point strings, two-decimal percentages, and values scaled
 * to 万 or 亿 units. Each string overload parses with double.TryParse and falls back to "--" when
 * the input can't be used. Each double extension instead falls back to a different placeholder
 * when given NaN. Both Chinese-unit wrappers hand off to the matching ConvertToChineseUnitNumber
 * overload, which picks the unit by counting the integer digits of the absolute value.
 */
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System;
using System.Windows;
using LANBENOR.Core;
using System.Timers;
using LiveCharts;

namespace LANBENOR.Modules.Stock
{
    public static class StrategyExtension
    {
        /// <summary>
        /// Parsing uses the current culture, and null or unparsable text yields "--".
        /// </summary>
        internal static string TryConverts(string file, string format)
        {
            string ret = "--";
            double value;
            if (Double.TryParse(file, out value))
            {
                ret = value.ToString(format);
            }

            return ret;
        }

        /// <summary>
        /// NaN is the only value mapped to the placeholder; infinities still go through ToString.
        /// </summary>
        internal static string TryConverts(this double file, string format)
        {
            string ret = "暂无";
            if (!double.IsNaN(file))
            {
                ret = file.ToString(format);
            }

            return ret;
        }

        internal static string TryPercentConverts(string file)
        {
            string ret = "--";
            double value;
            if (Double.TryParse(file, out value))
            {
                // The value is not multiplied by 100, only suffixed, so 12.3 becomes "12.30%".
                ret = string.Format("{0}%", value.ToString("F2"));
            }

            return ret;
        }

        internal static string TryPercentConverts(this double file)
        {
            string ret = "暂无";
            if (!Double.IsNaN(file))
            {
                ret = string.Format("{0}%", file.ToString("F2"));
            }

            return ret;
        }

        internal static string TryConvertToChineseUnitNumber(string file)
        {
            string ret = "--";
            // Null or empty input gives "--", while other unparsable text comes back unchanged
            // from ConvertToChineseUnitNumber.
            if (!string.IsNullOrEmpty(file))
            {
                ret = ConvertToChineseUnitNumber(file);
            }

            return ret;
        }

        internal static string TryConvertToChineseUnitNumber(this double file)
        {
            string ret = "暂无";
            if (!Double.IsNaN(file))
            {
                ret = ConvertToChineseUnitNumber(file);
            }

            return ret;
        }

        internal static string ConvertToChineseUnitNumber(string dataStr)
        {
            //1亿是8位数 1万是4位数
            string retStr = "";
            double doubleValue = 0;
            if (!double.TryParse(dataStr, out doubleValue))
            {
                return dataStr;
            }

            // The digit count of the rounded magnitude chooses the unit, so the sign doesn't
            // matter; 9999.6 rounds to "10000", five digits, giving "1.00万".
            string absStr = Math.Abs(doubleValue).ToString("F0");
            int index = 0;
            // With index at 0, more than 8 digits means 亿: 123456789 has 9 digits and becomes
            // "1.23亿", while 56789 has 5 and becomes "5.68万".
            if (absStr.Length > (8 + index))
            {
                double chineseNumber = Math.Pow(10, 8 + index);
                retStr = Math.Round((doubleValue / chineseNumber), 2).ToString("F2") + "亿";
            }
            else if (absStr.Length > (4 + index))
            {
                double chineseNumber = Math.Pow(10, 4 + index);
                retStr = Math.Round(doubleValue / chineseNumber, 2).ToString("F2") + "万";
            }
            else
            {
                retStr = Math.Round(doubleValue, 2).ToString("F2");
            }

            return retStr;
        }

        internal static string ConvertToChineseUnitNumber(double data)
        {
            //1亿是8位数 1万是4位数
            string retStr = "";

            // Uses the same digit-count unit choice as the string overload, applied directly to
            // the value.
            string absStr = Math.Abs(data).ToString("F0");
            int index = 0;
            if (absStr.Length > (8 + index))
            {
                double chineseNumber = Math.Pow(10, 8 + index);
                retStr = Math.Round((data / chineseNumber), 2).ToString("F2") + "亿";
            }
            else if (absStr.Length > (4 + index))
            {
                double chineseNumber = Math.Pow(10, 4 + index);
                retStr = Math.Round(data / chineseNumber, 2).ToString("F2") + "万";
            }
            else
            {
                // Below five digits the value keeps its own scale with two decimals, so 1234 gives
                // "1234.00".
                retStr = Math.Round(data, 2).ToString("F2");
            }

            return retStr;
        }
    }
}
