/*
 * Renders one trade-tick row from a TransModel: time, price, quantity, an active-buy or
 * active-sell label, direction icons, and separate buy and sell cells that can be shaded by
 * big-order size. SetDate is the entry point. It stores the model in Source and then runs the
 * private steps in a fixed order, because later steps overwrite what earlier ones wrote.
 * SetViewDate fills the plain text, SetType colours it, and SetIcon shows the icons. SetBigTrade
 * may then blank or replace the buy and sell text and hide icons, and SetBorder reads the BuyType
 * and SellType that SetBigTrade records. Each step handles a null Source by clearing or hiding its
 * part of the row.
 */
using System;
using LANBENOR.ControlsLibrary;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.Utility;
using LANBENOR.Model;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QuoteRevertItem.xaml 的交互逻辑
    /// </summary>
    public partial class QuoteRevertItem
    {
        /// <summary>
        /// Builds only the XAML tree; no row data is filled in until SetDate is called.
        /// </summary>
        public QuoteRevertItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the model last passed to SetDate; every Set step reads it, and null is accepted
        /// and yields an empty row. The BuyType and SellType properties below are written only by
        /// SetBigTrade and read only by SetBorder, so SetBorder depends on SetBigTrade having run
        /// first for the same model.
        /// </summary>
        public TransModel Source { get; set; }
        /// <summary>
        /// 买方大单类型
        /// </summary>
        BigTradeType BuyType { get; set; }
        /// <summary>
        /// 卖方大单类型
        /// </summary>
        BigTradeType SellType { get; set; }



        #region 方法

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="model"></param>
        public void SetDate(TransModel model)
        {
            // Stored first because every later step reads Source rather than the parameter.
            Source = model;
            // The main border's right edge is set again on each call, so a reused row starts from
            // the same frame.
            HiddenBorder();
            // A null model takes the unselected branch, so a highlight left over from a previous
            // row is cleared.
            if (model != null && model.IsSelect)
            {
                SetSelect();
            }
            else
            {
                SetUnSelect();
            }
            // Order matters here. Text comes first, then colours, then icons. SetBigTrade must
            // follow all three because it clears text and hides icons they set. SetBorder must
            // come last because it edits only the top and bottom of the edges the background
            // setters just wrote.
            SetViewDate();
            SetType();
            SetIcon();
            SetBigTrade();
            SetBorder();
        }

        /// <summary>
        /// 隐藏边框 默认边框方向左/中
        /// </summary>
        void HiddenBorder()
        {
            // Thickness is a struct, so the copy is edited and assigned back; only the right edge
            // changes, and the other three keep their current values.
            var thickness = bd_MainBorder.BorderThickness;
            thickness.Right = 1;
            bd_MainBorder.BorderThickness = thickness;
        }

        /// <summary>
        /// 设置选中
        /// </summary>
        public void SetSelect()
        {
            // Public so the row's highlight can be toggled without rebuilding its content; the
            // brush is parsed from the ARGB string on every call.
            bd_MainBorder.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF284468"));
        }

        /// <summary>
        /// 设置取消选中
        /// </summary>
        public void SetUnSelect()
        {
            // Transparent lets whatever lies behind the row show through.
            bd_MainBorder.Background = Brushes.Transparent;
        }

        /// <summary>
        /// 设置买方大单背板
        /// </summary>
        /// <param name="type"></param>
        public void SetBuyBackground(BigTradeType type)
        {
            // The icon is hidden first and made visible again only in the Null/default branch, so
            // any real big-order size hides the buy icon even though SetIcon showed it.
            icon_Buy.Visibility = System.Windows.Visibility.Hidden;

            // All four edges start at zero. Only General adds side edges, so shaded sizes have no
            // border until SetBorder adds a top or bottom.
            var thickness = bd_Buy.BorderThickness;
            thickness.Left = 0;
            thickness.Right = 0;
            thickness.Top = 0;
            thickness.Bottom = 0;

            switch (type)
            {
                // General gives a framed but unshaded cell: left and right edges of 1, no top or
                // bottom.
                case BigTradeType.General:
                    bd_Buy.Background = Brushes.Transparent;
                    thickness.Right = 1;
                    thickness.Left = 1;
                    thickness.Bottom = 0;
                    thickness.Top = 0;
                    break;
                case BigTradeType.Medium:
                    // Medium, Large and SuperLarge share one red hue with a rising alpha in the
                    // first byte, so bigger orders are drawn more opaque.
                    bd_Buy.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#4DAF1E24"));
                    break;
                case BigTradeType.Large:
                    bd_Buy.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#80AF1E24"));
                    break;
                case BigTradeType.SuperLarge:
                    bd_Buy.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFAF1E24"));
                    break;
                case BigTradeType.Null:
                // Null and any value outside the named cases land here, leaving a bare transparent
                // cell with the icon shown.
                default:
                    bd_Buy.Background = Brushes.Transparent;
                    icon_Buy.Visibility = System.Windows.Visibility.Visible;
                    break;
            }

            // Written back once at the end because Thickness is copied by value.
            bd_Buy.BorderThickness = thickness;
        }

        /// <summary>
        /// 设置卖方大单背板
        /// </summary>
        /// <param name="type"></param>
        public void SetSellBackground(BigTradeType type)
        {
            // Follows the same steps as SetBuyBackground, including hiding the icon unless the
            // type is Null or unrecognised.
            icon_Sell.Visibility = System.Windows.Visibility.Hidden;

            var thickness = bd_Sell.BorderThickness;
            thickness.Right = 0;
            thickness.Left = 0;
            thickness.Bottom = 0;
            thickness.Top = 0;

            switch (type)
            {
                case BigTradeType.General:
                    bd_Sell.Background = Brushes.Transparent;
                    // Unlike the buy cell, General draws only a left edge here; the right edge
                    // stays 0.
                    thickness.Right = 0;
                    thickness.Left = 1;
                    break;
                case BigTradeType.Medium:
                    // Uses the same alpha ladder as the buy side, with a green hue.
                    bd_Sell.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#4D1C8750"));
                    break;
                case BigTradeType.Large:
                    bd_Sell.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#801C8750"));
                    break;
                case BigTradeType.SuperLarge:
                    bd_Sell.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF1C8750"));
                    break;
                case BigTradeType.Null:
                default:
                    bd_Sell.Background = Brushes.Transparent;
                    icon_Sell.Visibility = System.Windows.Visibility.Visible;
                    break;
            }

            bd_Sell.BorderThickness = thickness;
        }

        /// <summary>
        /// 设置类型
        /// </summary>
        void SetType()
        {
            // A null Source and any TradeSide other than 0 or 1 both leave the label empty and
            // transparent.
            if (Source != null)
            {
                switch (Source.TradeSide)
                {
                    // 0 marks an active buy, so the label and the buy, sell and amount texts all
                    // take upColor; case 1 does the same with downColor.
                    case 0:
                        tb_Type.Text = "主买";
                        tb_Type.Foreground = ConvertConst.upColor;
                        tb_Buy.Foreground = ConvertConst.upColor;
                        tb_Sell.Foreground = ConvertConst.upColor;
                        tb_Amount.Foreground = ConvertConst.upColor;
                        break;
                    case 1:
                        tb_Type.Text = "主卖";
                        tb_Type.Foreground = ConvertConst.downColor;
                        tb_Buy.Foreground = ConvertConst.downColor;
                        tb_Sell.Foreground = ConvertConst.downColor;
                        tb_Amount.Foreground = ConvertConst.downColor;
                        break;
                    // This branch only clears the label; the buy, sell and amount foregrounds keep
                    // whatever colour they last had.
                    default:
                        tb_Type.Text = "";
                        tb_Type.Foreground = Brushes.Transparent;
                        break;
                }
            }
            else
            {
                tb_Type.Text = "";
                tb_Type.Foreground = Brushes.Transparent;
            }
        }

        /// <summary>
        /// 设置图标
        /// </summary>
        void SetIcon()
        {
            if (Source != null)
            {
                // Both side icons and the direction image take the same resource key from the
                // model.
                icon_Buy.ResourceKey = Source?.DirectionImageKey;
                icon_Sell.ResourceKey = Source?.DirectionImageKey;
                ib_Direction.ResourceKey = Source?.DirectionImageKey;

                // Shown unconditionally here; SetBigTrade later hides icon_Buy or icon_Sell again
                // when that side has a big-order size.
                icon_Buy.Visibility = Visibility.Visible;
                icon_Sell.Visibility = Visibility.Visible;
                ib_Direction.Visibility = Visibility.Visible;

                // Right alignment is the layout for plain quantities; SetBigTrade switches to
                // Center when it replaces the text with a lot count or money figure.
                tb_Buy.TextAlignment = System.Windows.TextAlignment.Right;
                tb_Sell.TextAlignment = System.Windows.TextAlignment.Right;
            }
            else
            {
                icon_Buy.Visibility = Visibility.Hidden;
                icon_Sell.Visibility = Visibility.Hidden;
                ib_Direction.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// 设置徐显示数据
        /// </summary>
        void SetViewDate()
        {
            // With a null Source each ?. chain yields null, so all five text blocks are cleared.
            tb_Time.Text = Source?.DisplayTime;
            tb_Amount.Text = Source?.TradeQty.ToString();
            // Digit sets the decimals. For example, Digit 2 gives format F2, and 10.456 shows as
            // 10.46.
            tb_Price.Text = Source?.TradePrice.ToString($"F{Source?.Digit}");
            // Both the buy and sell cells start with the trade quantity; SetBigTrade blanks any
            // side that has a big-order size.
            tb_Sell.Text = Source?.TradeQty.ToString();
            tb_Buy.Text = Source?.TradeQty.ToString();
            if (Source != null)
            {
                // Price colour compares against PreClosePrice: above gives upColor, equal gives
                // normalColor, below gives downColor. For example, 10.50 against 10.20 is up.
                if (Source.TradePrice > Source.PreClosePrice)
                {
                    tb_Price.Foreground = ConvertConst.upColor;
                }
                else if (Source.TradePrice == Source.PreClosePrice)
                {
                    tb_Price.Foreground = ConvertConst.normalColor;
                }
                else
                {
                    tb_Price.Foreground = ConvertConst.downColor;
                }
            }
            else
            {
                tb_Price.Foreground = ConvertConst.normalColor;
            }
        }

        /// <summary>
        /// 设置大单数据
        /// </summary>
        void SetBigTrade()
        {
            if (Source != null)
            {
                // Parsed through the value's string form. If that text is a number, Enum.TryParse
                // succeeds even when no member has that value, and SetSellBackground then treats
                // it through its default branch like Null.
                if (Enum.TryParse(Source.SellBigTradeType.ToString(), out BigTradeType type))
                {
                    SetSellBackground(type);
                    // Recorded for SetBorder, which chooses the badge text from it.
                    SellType = type;
                    // Any real size clears the quantity, so the cell shows only shading unless the
                    // show type below writes a figure.
                    if (type != BigTradeType.Null)
                    {
                        tb_Sell.Text = string.Empty;
                    }
                    // Show type 0 leaves the cell as it is. Type 1 writes the lot count with the 手
                    // suffix, and type 2 writes the money figure; both are yellow, centred, and
                    // collapse the icon. Any other value only turns the text yellow.
                    switch (Source.SellBigTradeShowType)
                    {
                        case 0:
                            break;
                        case 1:
                            tb_Sell.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF5EC23"));
                            tb_Sell.Text = $"{NumberExtensions.ConvertToChineseUnitNumber(Source.SellBigTradeAmount)}手";
                            tb_Sell.TextAlignment = TextAlignment.Center;
                            icon_Sell.Visibility = System.Windows.Visibility.Collapsed;
                            break;

                        case 2:
                            tb_Sell.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF5EC23"));
                            tb_Sell.Text = NumberExtensions.ConvertToChineseUnitNumber(Source.SellBigTradeMoney, false, false);
                            tb_Sell.TextAlignment = TextAlignment.Center;
                            icon_Sell.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        default:
                            tb_Sell.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF5EC23"));
                            break;
                    }
                }
                else
                {
                    // Unparseable text falls back to the same empty cell as Null.
                    SetSellBackground(BigTradeType.Null);
                    SellType = BigTradeType.Null;
                }
                // The buy side goes through the same sequence independently, reading only buy-side
                // fields of the model.
                if (Enum.TryParse(Source.BuyBigTradeType.ToString(), out BigTradeType bType))
                {
                    SetBuyBackground(bType);
                    BuyType = bType;
                    if (bType != BigTradeType.Null)
                    {
                        tb_Buy.Text = string.Empty;
                    }
                    switch (Source.BuyBigTradeShowType)
                    {
                        case 0:
                            break;
                        case 1:
                            tb_Buy.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF5EC23"));
                            tb_Buy.Text = $"{NumberExtensions.ConvertToChineseUnitNumber(Source.BuyBigTradeAmount)}手";
                            tb_Buy.TextAlignment = TextAlignment.Center;
                            icon_Buy.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        case 2:
                            tb_Buy.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF5EC23"));
                            tb_Buy.Text = NumberExtensions.ConvertToChineseUnitNumber(Source.BuyBigTradeMoney, false, false);
                            tb_Buy.TextAlignment = TextAlignment.Center;
                            icon_Buy.Visibility = System.Windows.Visibility.Collapsed;
                            break;
                        default:
                            tb_Buy.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FFF5EC23"));
                            break;
                    }
                }
                else
                {
                    SetBuyBackground(BigTradeType.Null);
                    BuyType = BigTradeType.Null;
                }
            }
            else
            {
                // With no model both sides are reset. The icons are hidden afterwards because the
                // background setters' Null branch had just made them visible.
                SetBuyBackground(BigTradeType.Null);
                SetSellBackground(BigTradeType.Null);
                BuyType = BigTradeType.Null;
                SellType = BigTradeType.Null;
                icon_Sell.Visibility = System.Windows.Visibility.Hidden;
                icon_Buy.Visibility = System.Windows.Visibility.Hidden;
            }
        }

        /// <summary>
        /// 设置边框
        /// </summary>
        void SetBorder()
        {
            // Badges are reset first so a reused row never keeps one; only border type 1 can turn
            // them back on.
            Cv_BuyTradeType.Visibility = Visibility.Collapsed;
            tb_BuyTradeType.Text = string.Empty;
            Cv_SellTradeType.Visibility = Visibility.Collapsed;
            tb_SellTradeType.Text = string.Empty;
            // With a null Source the cells keep the zero edges that the background setters set for
            // Null.
            if (Source != null)
            {
                // Starts from the left and right edges chosen by SetBuyBackground and changes only
                // top and bottom.
                var thickness = bd_Buy.BorderThickness;
                // Border type 1 draws a top edge only, 2 a bottom edge only, 3 both, and any other
                // value neither.
                switch (Source.BuyBorderType)
                {
                    case 1:
                        thickness.Bottom = 0;
                        thickness.Top = 1;
                        // A badge appears only on a type-1 row: Large shows 大, SuperLarge shows 特,
                        // and smaller sizes show none.
                        switch (BuyType)
                        {
                            case BigTradeType.Null:
                                break;
                            case BigTradeType.General:
                                break;
                            case BigTradeType.Medium:
                                break;
                            case BigTradeType.Large:
                                Cv_BuyTradeType.Visibility = Visibility.Visible;
                                tb_BuyTradeType.Text = "大";
                                break;
                            case BigTradeType.SuperLarge:
                                Cv_BuyTradeType.Visibility = Visibility.Visible;
                                tb_BuyTradeType.Text = "特";
                                break;
                            default:
                                break;
                        }
                        break;
                    case 2:
                        thickness.Bottom = 1;
                        thickness.Top = 0;
                        break;
                    case 3:
                        thickness.Bottom = 1;
                        thickness.Top = 1;
                        break;
                    default:
                        thickness.Bottom = 0;
                        thickness.Top = 0;
                        break;
                }
                bd_Buy.BorderThickness = thickness;

                // Applies the same mapping to the sell cell, reusing the local to hold its copy of
                // the thickness.
                thickness = bd_Sell.BorderThickness;
                switch (Source.SellBorderType)
                {
                    case 1:
                        thickness.Bottom = 0;
                        thickness.Top = 1;
                        switch (SellType)
                        {
                            case BigTradeType.Null:
                                break;
                            case BigTradeType.General:
                                break;
                            case BigTradeType.Medium:
                                break;
                            case BigTradeType.Large:
                                Cv_SellTradeType.Visibility = Visibility.Visible;
                                tb_SellTradeType.Text = "大";
                                break;
                            case BigTradeType.SuperLarge:
                                Cv_SellTradeType.Visibility = Visibility.Visible;
                                tb_SellTradeType.Text = "特";
                                break;
                            default:
                                break;
                        }
                        break;
                    case 2:
                        thickness.Bottom = 1;
                        thickness.Top = 0;
                        break;
                    case 3:
                        thickness.Bottom = 1;
                        thickness.Top = 1;
                        break;
                    default:
                        thickness.Bottom = 0;
                        thickness.Top = 0;
                        break;
                }
                bd_Sell.BorderThickness = thickness;
            }
        }

        #endregion
    }
}
