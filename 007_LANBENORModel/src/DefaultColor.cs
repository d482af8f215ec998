/*
 * Defines the hex and named color strings used by charts and indicators, and turns palette indexes
 * or color strings into WPF Brush and Color values. A static constructor fills a nine-entry
 * palette and creates one shared BrushConverter. Slot 0 is transparent and slots 1 to 8 hold the
 * numbered defaults. GetBrush(int) looks the index up through GetColor(int), then converts the
 * resulting string with that shared converter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace LANBENOR.Model
{
    public static class DefaultColor
    {
        public const string CHART_BACKGROUND_DEFAULT_COLOR = "#080B12";
        public const string CHART_X_SCALELINE_DEFAULT_COLOR = "#2A2F36";
        public const string CHART_Y_SCALELINE_DEFAULT_COLOR = "#2A2F36";
        public const string CUSTOM_GRAPHIC_DEFAULT_LINE_COLOR = "#F5A623";

        public const string CHART_SCALE_FOREGROUND = "#DBDBDB";
        public const string CHART_SCALE_RAISE_FOREGROUND = "#FA2933";
        public const string CHART_SCALE_FALL_FOREGROUND = "#14D270";

        public const string CHART_FILL_COLOR = "#1864E6";
        public const string CHART_OVERLAY_LINE_COLOR_1 = "#E981FE";
        public const string CHART_OVERLAY_LINE_COLOR_2 = "#DAD847";
        public const string CHART_OVERLAY_LINE_COLOR_3 = "#FFABA4";

        public const string TREND_PRICE_DEFAULT_COLOR = "#FFFFFF";
        public const string TREND_AVG_PRICE_DEFAULT_COLOR = "#F0F888";
        public const string TREND_VOL_RAISE_DEFAULT_COLOR = "#D1252D";
        public const string TREND_VOL_FALL_DEFAULT_COLOR = "#49AFC3";

        // 公共的默认颜色定义
        public const string DEFAULT_COLOR_Transport = "Transparent";  // 透明色
        public const string DEFAULT_COLOR_1 = "#F58F26";
        public const string DEFAULT_COLOR_2 = "#188AE6";
        public const string DEFAULT_COLOR_3 = "#DD3481";
        public const string DEFAULT_COLOR_4 = "#00E600";
        public const string DEFAULT_COLOR_5 = "#02E2F4";
        public const string DEFAULT_COLOR_6 = "#FFF400";
        public const string DEFAULT_COLOR_7 = "#7992B1";
        public const string DEFAULT_COLOR_8 = "#FF3232";
        public const string DEFAULT_COLOR_9 = "#FFFFFF";

        public const string DEFAULT_BOLL_MID_COLOR = "#02E2F4";
        public const string DEFAULT_BOLL_UPPER_COLOR = "#FF3232";
        public const string DEFAULT_BOLL_LOWER_COLOR = "#229E22";

        /// <summary>
        /// Palette keyed 0 to 8; its Count of 9 is the bound that GetColor(int) checks.
        /// DEFAULT_COLOR_9 is not in it.
        /// </summary>
        private static Dictionary<int, string> DEFAULT_COLORS;
        private static BrushConverter bc;

        /// <summary>
        /// Runs once before the first static method call, so bc and the palette exist before
        /// GetColor or GetBrush use them.
        /// </summary>
        static DefaultColor()
        {
            bc = new BrushConverter();
            DEFAULT_COLORS = new Dictionary<int, string>();

            DEFAULT_COLORS.Add(0, DEFAULT_COLOR_Transport);
            DEFAULT_COLORS.Add(1, DEFAULT_COLOR_1);
            DEFAULT_COLORS.Add(2, DEFAULT_COLOR_2);
            DEFAULT_COLORS.Add(3, DEFAULT_COLOR_3);
            DEFAULT_COLORS.Add(4, DEFAULT_COLOR_4);
            DEFAULT_COLORS.Add(5, DEFAULT_COLOR_5);
            DEFAULT_COLORS.Add(6, DEFAULT_COLOR_6);
            DEFAULT_COLORS.Add(7, DEFAULT_COLOR_7);
            DEFAULT_COLORS.Add(8, DEFAULT_COLOR_8);

        }

        /// <summary>
        /// Index 3 returns DEFAULT_COLOR_3, and index 9 or higher returns "Transparent" because
        /// Count is 9. A negative index passes the check, and the dictionary lookup then throws
        /// KeyNotFoundException.
        /// </summary>
        public static string GetColor(int index)
        {
            if (index >= DEFAULT_COLORS.Count)
            {
                return DEFAULT_COLOR_Transport;
            }

            return DEFAULT_COLORS[index];
        }

        public static Brush GetBrush(int index)
        {
            return GetBrush(GetColor(index));
        }

        /// <summary>
        /// Null or empty text returns Brushes.Transparent without calling the converter. Other
        /// text, such as "#RRGGBB" or a named color like "Transparent", is parsed by the shared
        /// BrushConverter and cast to Brush.
        /// </summary>
        public static Brush GetBrush(string color)
        {
            if (string.IsNullOrEmpty(color))
            {
                return Brushes.Transparent;
            }

            return (Brush)bc.ConvertFromString(color);
        }

        /// <summary>
        /// Parses with ColorConverter instead of going through the palette, so it takes a color
        /// string, not an index.
        /// </summary>
        public static System.Windows.Media.Color GetColor(string color)
        {
            return (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(color);
        }
    }

}
