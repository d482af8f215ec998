/*
 * Shared brushes and names used across the controls. Every brush is built through Frozen from byte
 * colour components. Several fields are aliases of one instance: red and dashBoardColorTwo are
 * upColor, while green and dashBoardColorOne are downColor. GetShowUpDownBackgroundColor chooses
 * between the translucent limit brushes for a given quote and price.
 */
using System.Collections.Generic;
using System.Windows.Media;
using LANBENOR.Model;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 界面常量：涨跌配色（涨红跌绿）、图表配色、盯盘设置的名称，以及两个小工具方法。
    /// 画刷都已冻结，可在任意线程使用；比较颜色时按实例比较（如 == TransparentColor）。
    /// </summary>
    public static class ConvertConst
    {
        /// <summary>
        /// 自定义控件：全部
        /// </summary>
        public const string CustomizeControls_All = "All";

        /// <summary>
        /// 自定义控件：默认
        /// </summary>
        public const string CustomizeControls_Default = "Default";

        public static readonly Brush upColor = Frozen(0xFF, 0x3B, 0x3B);
        public static readonly Brush downColor = Frozen(0x00, 0xC8, 0x5A);
        public static readonly Brush normalColor = Frozen(0xB4, 0xB4, 0xB4);
        public static readonly Brush normalNumberColor = Frozen(0xE6, 0xE6, 0xE6);
        public static readonly Brush signalTextColor = Frozen(0xFF, 0xB4, 0x00);
        /// <summary>
        /// Brushes.Transparent is already a frozen shared instance, so it is used directly rather
        /// than through Frozen.
        /// </summary>
        public static readonly Brush TransparentColor = Brushes.Transparent;
        /// <summary>
        /// An alias holds the same instance as its source, so an instance comparison with red also
        /// matches upColor.
        /// </summary>
        public static readonly Brush red = upColor;
        public static readonly Brush green = downColor;
        /// <summary>
        /// Alpha 0x66 is 102 of 255, about 40 percent opacity, over the same hue as upColor. This
        /// keeps text readable when the brush is used as a background.
        /// </summary>
        public static readonly Brush upBrush = Frozen(0x66, 0xFF, 0x3B, 0x3B);
        public static readonly Brush downBrush = Frozen(0x66, 0x00, 0xC8, 0x5A);
        public static readonly Brush StockameBrush = Frozen(0xFF, 0xFF, 0xFF);
        public static readonly Brush blueColor = Frozen(0x2E, 0x8B, 0xFF);
        public static readonly Brush stickColor = Frozen(0x2E, 0x8B, 0xFF);
        public static readonly Brush dashBoardColorOne = downColor;
        public static readonly Brush dashBoardColorTwo = upColor;
        public static readonly Brush dailyLimitRateColor = Frozen(0xFF, 0x7A, 0x00);

        /// <summary>
        /// 深色底色（颜色文字）
        /// </summary>
        public const string ConverBlackBrush = "#FF1E1E1E";

        // 盯盘设置项与窗口的名称
        public const string UpCloseNumber_Y = "涨速阈值";
        public const string UpCloseNumber_D = "跌速阈值";
        public const string DiffPrice_Y = "价差阈值";
        public const string BriefDiffCount_Y = "异动次数";
        public const string ET_Up_Raw = "快速成交";
        public const string BT_Up_Raw = "大单成交";
        public const string MarkSetting = "盯盘设置";
        public const string MarkSetting_Intro = "设置全市场盯盘提醒的条件";
        public const string SelfMarkSetting = "自选盯盘设置";
        public const string SelfMarkSetting_Intro = "设置自选股盯盘提醒的条件";

        /// <summary>
        /// 短线标签（日线级别的牛熊标签）
        /// </summary>
        public static readonly List<int> _vShort = new List<int>
        {
            (int)E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_DAY_CONTINUE_RED,
            (int)E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_DAY_RED2BLUE,
            (int)E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_DAY_CONTINUE_BLUE,
        };

        /// <summary>
        /// 长线标签（周线、月线级别的牛熊标签）
        /// </summary>
        public static readonly List<int> _vLong = new List<int>
        {
            (int)E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_WEEK_CONTINUE_RED,
            (int)E_BULL_BEAR_SEC_TAG.E_BULL_BEAR_SEC_TAG_IND_MONTH_CONTINUE_RED,
        };

        /// <summary>
        /// 价格触及涨停价时为涨色底，触及跌停价时为跌色底，否则（或不显示时）透明
        /// </summary>
        public static Brush GetShowUpDownBackgroundColor(SecQuote quote, double price, bool isShowUpDown)
        {
            // A zero price is treated as no price, and a zero limit as no limit on that side. For
            // example, fMaxLimit 11.00 with price 11.00 gives upBrush. With fMaxLimit 0 and price
            // 11.00, the code moves on to the lower-limit test.
            if (!isShowUpDown || quote == null || price == 0)
                return TransparentColor;
            // The upper limit is tested first, so it wins when both conditions would hold.
            if (quote.fMaxLimit != 0 && price >= quote.fMaxLimit)
                return upBrush;
            if (quote.fMinLimit != 0 && price <= quote.fMinLimit)
                return downBrush;
            return TransparentColor;
        }

        /// <summary>
        /// 取列表中的第一只（列表为空时为默认值）
        /// </summary>
        public static T ConvertStocks<T>(List<T> stocks)
        {
            // A null or empty list gives default(T), which is null for reference types and zero
            // for numeric types.
            return stocks == null || stocks.Count == 0 ? default(T) : stocks[0];
        }

        private static Brush Frozen(byte r, byte g, byte b)
        {
            // The three-component overload makes the brush fully opaque.
            return Frozen(0xFF, r, g, b);
        }

        private static Brush Frozen(byte a, byte r, byte g, byte b)
        {
            var brush = new SolidColorBrush(Color.FromArgb(a, r, g, b));
            // Setting Color on a frozen brush throws InvalidOperationException, so these shared
            // brushes cannot be recoloured in place.
            brush.Freeze();
            return brush;
        }
    }
}
