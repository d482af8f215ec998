/*
 * Renders one order-book level as a row: index, price, an icon marking average or limit price,
 * total volume, and a dot summarising the detail. The numeric SetValue fills the row, stores the
 * level's orders and price, and picks colours from IsBuy, the limit prices, the average price and
 * the largest levels. The string overload resets the row to placeholder text. IsBuy should be set
 * before the numeric SetValue, because it chooses the icon key, the highlight colour and the dot
 * colour. Layout mirrors Title, with an extra 15 units for the icon column.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Modules.Stock.UserControls.ThousandMarket;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Label = System.Windows.Controls.Label;
using System.Windows.Media;
using System.Windows.Shapes;

namespace LANBENOR.Modules.Stock.UserControls
{
    public class UnitPanel : UserControl
    {
        readonly DockPanel _mainPanel = new DockPanel() { LastChildFill = true };
        /// <summary>
        /// Each label is a public field built per instance, so callers can restyle the parts
        /// directly.
        /// </summary>
        public DigitalLabel IndexLab = new DigitalLabel()
        {
            Content = "--",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            FontSize = 13,
            FontWeight = FontWeights.Regular,
            Padding = new Thickness(5, 2, 2, 2),
            Foreground = ConvertConst.normalColor
        };
        public DigitalLabel PriceLab = new DigitalLabel()
        {
            Content = "--",
            FontSize = 13,
            FontWeight = FontWeights.Regular,
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Padding = new Thickness(2, 2, 1, 2),
            Foreground = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#656565"))
        };
        public IconButton IconImage = new IconButton()
        {
            Width = 13,
            Height = 13,
            IsEnabled = false

        };
        public DigitalLabel CountLab = new DigitalLabel()
        {
            Content = "--",
            FontSize = 14,
            FontWeight = FontWeights.Regular,
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Right,
            Padding = new Thickness(2, 2, 5, 2),
            Foreground = ConvertConst.normalColor
        };
        public Label DetailLab = new Label()
        {
            Content = "",
            HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center,
            VerticalContentAlignment=System.Windows.VerticalAlignment.Center,
            Padding = new Thickness(2, 2, 2, 2)
        };
        /// <summary>
        /// Hidden until the numeric SetValue shows it; it sits inside DetailLab as that label's
        /// content.
        /// </summary>
        public Ellipse DetaiEllipse = new Ellipse() { Visibility = System.Windows.Visibility.Hidden, Width = 10, Height = 10 ,VerticalAlignment=System.Windows.VerticalAlignment.Center};

        public int Index
        {
            get
            {
                // Setting Index to 1 displays "1", but reading it back returns 0.
                return _Index - 1;
            }
            set
            {
                _Index = value;
                IndexLab.Content = value.ToString();
            }
        }
        private int _Index;

        /// <summary>
        /// Public field set by the numeric SetValue to the unrounded price.
        /// </summary>
        public double Price;

        private bool _isBuy;

        public bool IsBuy
        {
            get { return _isBuy; }
            set { _isBuy = value; }
        }

        /// <summary>
        /// SetValue replaces this with the caller's list reference; it does not copy it.
        /// </summary>
        public List<OrderInfo> OrderInfo { get; set; }
        public UnitPanel()
        {
            OrderInfo = new List<OrderInfo>();
            DockPanel.SetDock(IndexLab, Dock.Left);
            DockPanel.SetDock(PriceLab, Dock.Right);
            DockPanel.SetDock(IconImage, Dock.Right);
            DockPanel.SetDock(CountLab, Dock.Right);
            DockPanel.SetDock(DetailLab, Dock.Right);
            this._mainPanel.Children.Add(IndexLab);
            this._mainPanel.Children.Add(DetailLab);
            this._mainPanel.Children.Add(CountLab);
            this._mainPanel.Children.Add(IconImage);
            this._mainPanel.Children.Add(PriceLab);
            this.SizeChanged += (object d, SizeChangedEventArgs e) =>
            {
                IndexLab.Width = 40;
                DetailLab.Width = 40;
                IconImage.Width = 15;
                // Subtracts the two 40-unit columns and the 15-unit icon. An ActualWidth of 295
                // gives (295 - 95) / 2 = 100 each, and the value is held at zero below 95.
                double aaa = Math.Max(0, (this.ActualWidth - 80-15) / 2);
                PriceLab.Width = aaa;
                CountLab.Width = aaa;
            };
            DetailLab.Content = DetaiEllipse;
            this.Content = _mainPanel;
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="price">价格</param>
        /// <param name="volume">额度</param>
        /// <param name="priceColor">价格笔刷类型</param>
        /// <param name="orderInfo">当前档位的挂单信息</param>
        /// <param name="maxData">买卖盘的最大也</param>
        public void SetValue(double price, double volume, Brush priceColor, List<OrderInfo> orderInfo,
            List<LevelInfo> maxData,double avgPrice,double maxLimit,double minLimit,double prePrice
            ,int pricePrecision)
        {

            string formatStr = "F" + pricePrecision;
            OrderInfo = orderInfo;
            // Rounds first, then formats with the same precision: 12.3456 with pricePrecision 2
            // gives "12.35". Math.Round throws if pricePrecision is outside 0–15.
            PriceLab.Content = Math.Round(price, pricePrecision).ToString(formatStr);
            Price = price;
            CountLab.Content = volume.ConvertToChineseUnitNumber(true);
            // Resets the volume colour on each call, so a highlight from an earlier call does not
            // carry over.
            CountLab.Foreground = ConvertConst.normalColor;
            PriceLab.Foreground = priceColor;
            DetaiEllipse.Visibility = System.Windows.Visibility.Visible;
            // The average check always rounds to two decimals, whatever pricePrecision is, so
            // 10.004 matches an average of 10.001. The three checks run in order and later matches
            // overwrite earlier ones, so a limit price icon wins over the average icon. When
            // nothing matches, ResourceKey keeps its earlier value until ClearIcon or the string
            // overload resets it.
            if (System.Math.Abs(Math.Round(price, 2) - Math.Round(avgPrice, 2)) <= 0.0000001)
            {
                this.IconImage.ResourceKey = IsBuy == true ? "RedAvg" : "GreenAvg";
            }
            if(System.Math.Abs(price - maxLimit) <= 0.0000001)
            {
                this.IconImage.ResourceKey = "UpLowPriceRed";
            }
            if (System.Math.Abs(price - minLimit) <= 0.0000001)
            {
                this.IconImage.ResourceKey = "UpLowPriceGreen";
            }
            //当为买卖盘最大量时改变总委托量的文字颜色
            if (maxData.FindIndex(x => x.lLevelVol == volume) > -1)
            {
                if (IsBuy)
                {
                    CountLab.Foreground = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#CC23F5"));
                }
                else
                {
                    CountLab.Foreground = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#3B98FE"));
                }
            }
            // Volume of at least 50,000 (500 × 100) colours the dot by side, up or down; 60,000
            // gives 600 and is coloured, while 49,900 falls to grey.
            if (volume / 100 >= 500)
            {
                if (IsBuy)
                {
                    this.DetaiEllipse.Fill = ConvertConst.upColor;
                    this.DetaiEllipse.Stroke = ConvertConst.upColor;

                }
                else
                {
                    this.DetaiEllipse.Fill = ConvertConst.downColor;
                    this.DetaiEllipse.Stroke = ConvertConst.downColor;
                }
            }
            else
            {
                DetaiEllipse.Fill = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#656565"));
                DetaiEllipse.Stroke = new SolidColorBrush((Color)System.Windows.Media.ColorConverter.ConvertFromString("#656565"));
            }
            
        }

        /// <summary>
        /// Placeholder reset: clears the icon, hides the dot and puts both labels back to the
        /// normal colour. Price and OrderInfo are left unchanged.
        /// </summary>
        public void SetValue(string price, string volume)
        {
            PriceLab.Content = price;
            CountLab.Content = volume;
            this.IconImage.ResourceKey = "";
            DetaiEllipse.Visibility = System.Windows.Visibility.Hidden;
            PriceLab.Foreground = ConvertConst.normalColor;
            CountLab.Foreground = ConvertConst.normalColor;
        }

        public void ClearIcon()
        {
            // Lets callers drop the icon, since the numeric SetValue only sets ResourceKey when a
            // price match is found.
            this.IconImage.ResourceKey = "";
        }
    }
}
