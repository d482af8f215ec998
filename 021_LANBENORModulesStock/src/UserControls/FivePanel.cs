/*
 * Shows one side of an order-book summary, buy or sell, as a two-column WPF grid of caption labels
 * and value labels. The constructor builds the whole layout once, and the SizeChanged handler
 * keeps the grid as tall as the control so its star rows share the height. The IsBuy setter fills
 * in the caption texts, colours and icon resource keys, so it must run before the panel is shown,
 * because those captions start with no content. SetData always calls Clear first to reset every
 * value to "--" in the neutral colour. It then fills totals, the ratio, the average price and up
 * to three largest levels, and colours each price against the previous close. GridExtension holds
 * the placement helpers that the constructor uses.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Label = System.Windows.Controls.Label;
using System.Windows.Media;

namespace LANBENOR.Modules.Stock.UserControls
{
    public class FivePanel : UserControl
    {
        /// <summary>
        /// Public backing field. Writing it directly skips the setter, so captions, colours and
        /// icons would not follow the new value.
        /// </summary>
        public bool _IsBuy;

        /// <summary>
        /// Each set rewrites every side-dependent caption, colour and icon key, so setting the same
        /// value again is harmless. Until it is first set, TitleLab, RatioLab, CountLab, PriceLab,
        /// UpLowPriceLab and the three ValueLab captions have no content.
        /// </summary>
        public bool IsBuy
        {
            get { return _IsBuy; }
            set
            {
                // Buy side: the title uses the up colour, the limit-price value uses the down
                // colour, and the three amount labels share one fixed hex colour.
                if (value)
                {
                    TitleLab.Content = "委买";

                    RatioLab.Content = "委买比";
                    CountLab.Content = "总委买量";
                    PriceLab.Content = "委买均价";
                    UpLowPriceLab.Content = "跌停价";
                    ValueLab1.Content = "支撑价1";
                    ValueLab2.Content = "支撑价2";
                    ValueLab3.Content = "支撑价3";

                    // The two branches swap up and down colours, so the title and the limit-price
                    // value always get opposite colours.
                    TitleLab.Foreground = ConvertConst.upColor;
                    UpLowPriceData.Foreground = ConvertConst.downColor;
                    Amount1.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CC23F5"));
                    Amount2.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CC23F5"));
                    Amount3.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#CC23F5"));

                    // IconButton picks its image by resource key name, and each branch sets both
                    // keys so no key from the other side is left behind.
                    IbAvg.ResourceKey = "RedAvg";
                    // The two branches use different top margins for the small icon, 2 px on the
                    // buy side and 0 on the sell side, to line it up with its caption.
                    IbUpLowPrice.Margin = new Thickness(0, 2, 0, 0);
                    IbUpLowPrice.ResourceKey = "UpLowPriceGreen";
                }
                else
                {
                    TitleLab.Content = "委卖";

                    RatioLab.Content = "委卖比";
                    CountLab.Content = "总委卖量";
                    PriceLab.Content = "委卖均价";
                    UpLowPriceLab.Content = "涨停价";
                    ValueLab1.Content = "卖压价1";
                    ValueLab2.Content = "卖压价2";
                    ValueLab3.Content = "卖压价3";

                    TitleLab.Foreground = ConvertConst.downColor;
                    UpLowPriceData.Foreground = ConvertConst.upColor;
                    Amount1.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#3B98FE"));
                    Amount2.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#3B98FE"));
                    Amount3.Foreground = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#3B98FE"));

                    IbAvg.ResourceKey = "GreenAvg";
                    IbUpLowPrice.Margin = new Thickness(0);
                    IbUpLowPrice.ResourceKey = "UpLowPriceRed";
                }
                // The field is stored only after the controls are updated. A getter read during
                // the update still returns the old side.
                _IsBuy = value;
            }
        }

        /// <summary>
        /// The title is placed across both columns of row 0, the tallest star row.
        /// </summary>
        public Label TitleLab = new Label() { HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.SemiBold, FontSize = 20, VerticalContentAlignment = System.Windows.VerticalAlignment.Center };

        public Label RatioLab = new Label() { HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };
        /// <summary>
        /// Value labels start at "--", the same placeholder that Clear puts back.
        /// </summary>
        public ThousandMarket.DigitalLabel RatioData = new ThousandMarket.DigitalLabel() { Content = "--", HorizontalContentAlignment = HorizontalAlignment.Right, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };

        public Label CountLab = new Label() { HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };
        public ThousandMarket.DigitalLabel CountData = new ThousandMarket.DigitalLabel() { Content = "--", HorizontalContentAlignment = HorizontalAlignment.Right, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };

        public Label PriceLab = new Label() { HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };
        public ThousandMarket.DigitalLabel PriceData = new ThousandMarket.DigitalLabel() { Content = "--", HorizontalContentAlignment = HorizontalAlignment.Right, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.upColor };

        public Label UpLowPriceLab = new Label() { HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };
        public ThousandMarket.DigitalLabel UpLowPriceData = new ThousandMarket.DigitalLabel() { Content = "--", HorizontalContentAlignment = HorizontalAlignment.Right, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.upColor };

        public Label ValueLab1 = new Label() { HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };
        public Label ValueLab2 = new Label() { HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };
        public Label ValueLab3 = new Label() { HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };

        public ThousandMarket.DigitalLabel ValueData1 = new ThousandMarket.DigitalLabel() { Content = "--", HorizontalContentAlignment = HorizontalAlignment.Right, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.upColor };
        public ThousandMarket.DigitalLabel ValueData2 = new ThousandMarket.DigitalLabel() { Content = "--", HorizontalContentAlignment = HorizontalAlignment.Right, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.upColor };
        public ThousandMarket.DigitalLabel ValueData3 = new ThousandMarket.DigitalLabel() { Content = "--", HorizontalContentAlignment = HorizontalAlignment.Right, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.upColor };

        /// <summary>
        /// The amount labels get no foreground here. Their colour comes only from the IsBuy setter.
        /// </summary>
        public ThousandMarket.DigitalLabel Amount1 = new ThousandMarket.DigitalLabel() { Content = "--", HorizontalContentAlignment = HorizontalAlignment.Right, FontWeight = FontWeights.Regular, FontSize = 14 };
        public ThousandMarket.DigitalLabel Amount2 = new ThousandMarket.DigitalLabel() { Content = "--", HorizontalContentAlignment = HorizontalAlignment.Right, FontWeight = FontWeights.Regular, FontSize = 14 };
        public ThousandMarket.DigitalLabel Amount3 = new ThousandMarket.DigitalLabel() { Content = "--", HorizontalContentAlignment = HorizontalAlignment.Right, FontWeight = FontWeights.Regular, FontSize = 14 };

        /// <summary>
        /// Amount captions have fixed text, so they do not change when IsBuy changes.
        /// </summary>
        public Label AmountLabel1 = new Label() { Content = "委托量", HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };
        public Label AmountLabel2 = new Label() { Content = "委托量", HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };
        public Label AmountLabel3 = new Label() { Content = "委托量", HorizontalContentAlignment = HorizontalAlignment.Left, FontWeight = FontWeights.Regular, FontSize = 14, Foreground = ConvertConst.normalColor };

        /// <summary>
        /// Both icon buttons are disabled, so they only show an image beside their caption.
        /// </summary>
        public IconButton IbAvg = new IconButton { Width = 13, Height = 13, Margin = new Thickness(0, 2, 0, 0), IsEnabled = false };
        public IconButton IbUpLowPrice = new IconButton { Width = 11, Height = 8, IsEnabled = false };

        /// <summary>
        /// Shared by the constructor, which fills it, and the SizeChanged handler, which sets its
        /// height.
        /// </summary>
        Grid grid = new Grid();

        /// <summary>
        /// The layout is fixed at 14 rows and 2 columns. Row indexes used in the AddChild calls
        /// below must match the RowDefinitions order.
        /// </summary>
        public FivePanel()
        {
            this.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#252B33"));

            DockPanel panel = new DockPanel() { LastChildFill = false };

            //------------------------ grid -----------------------

            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.15, GridUnitType.Star) });
            // Star weights add up to 0.15 + 12 × 0.1 = 1.35. After the three 1-pixel rows, the
            // title row gets about 11% of the remaining height and every other text row about
            // 7.4%.
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.1, GridUnitType.Star) });

            // Each 1-pixel row holds a separator rectangle spanning both columns, at rows 5, 8 and
            // 11.
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Pixel) });

            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.1, GridUnitType.Star) });

            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Pixel) });

            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.1, GridUnitType.Star) });

            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Pixel) });

            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.1, GridUnitType.Star) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(.1, GridUnitType.Star) });

            // Two equal columns: captions are left-aligned in column 0 and values right-aligned in
            // column 1.
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

            //标题
            grid.AddChild(TitleLab, 0, 0, 0, 2);
            //主题
            grid.AddChild(RatioLab, 1, 0, 0, 0);
            // A span of 0 leaves the span at the grid default of one cell.
            grid.AddChild(RatioData, 1, 1, 0, 0);


            grid.AddChild(CountLab, 2, 0, 0, 0);
            grid.AddChild(CountData, 2, 1, 0, 0);

            //StackPanel
            StackPanel stackPanel3 = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal };
            // A horizontal StackPanel keeps the average-price caption and its icon together in one
            // cell.
            stackPanel3.Children.Add(PriceLab);
            stackPanel3.Children.Add(IbAvg);
            grid.AddChild(stackPanel3, 3, 0, 0, 0);
            grid.AddChild(PriceData, 3, 1, 0, 0);

            StackPanel stackPanel4 = new StackPanel() { Orientation = System.Windows.Controls.Orientation.Horizontal };
            stackPanel4.Children.Add(UpLowPriceLab);
            stackPanel4.Children.Add(IbUpLowPrice);
            grid.AddChild(stackPanel4, 4, 0, 0, 0);
            grid.AddChild(UpLowPriceData, 4, 1, 0, 0);

            //分割线
            grid.AddChild(new System.Windows.Shapes.Rectangle() { Height = 1, Width = 200, Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#151515")) }, 5, 0, 0, 2);

            //支撑位1
            grid.AddChild(ValueLab1, 6, 0, 0, 0);
            // Each level takes two rows, price then amount, and a separator row follows each pair.
            grid.AddChild(ValueData1, 6, 1, 0, 0);

            //委托量
            grid.AddChild(AmountLabel1, 7, 0, 0, 0);
            grid.AddChild(Amount1, 7, 1, 0, 0);

            //分割线
            grid.AddChild(new System.Windows.Shapes.Rectangle() { Height = 1, Width = 200, Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#151515")) }, 8, 0, 0, 2);

            //支撑位2
            grid.AddChild(ValueLab2, 9, 0, 0, 0);
            grid.AddChild(ValueData2, 9, 1, 0, 0);

            //委托量
            grid.AddChild(AmountLabel2, 10, 0, 0, 0);
            grid.AddChild(Amount2, 10, 1, 0, 0);

            //分割线
            grid.AddChild(new System.Windows.Shapes.Rectangle() { Height = 1, Width = 200, Fill = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#151515")) }, 11, 0, 0, 2);

            //支撑位3
            grid.AddChild(ValueLab3, 12, 0, 0, 0);
            grid.AddChild(ValueData3, 12, 1, 0, 0);

            //委托量
            grid.AddChild(AmountLabel3, 13, 0, 0, 0);
            grid.AddChild(Amount3, 13, 1, 0, 0);
            //------------------------ grid -----------------------

            panel.AddChild(grid, Dock.Top);

            // Without this handler the grid, docked at the top of a DockPanel that does not fill
            // with its last child, would only be as tall as its content, and the star rows would
            // not divide the control's height.
            this.SizeChanged += FivePanel_SizeChanged;
            // Padding is horizontal only, so the full ActualHeight is still available to the grid.
            this.Padding = new Thickness(15, 0, 15, 0);
            this.Content = panel;
        }

        private void FivePanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // This runs on every resize, so the grid height follows the control's current height.
            grid.Height = this.ActualHeight;
        }

        /// <summary>
        /// The price parameter only feeds Clear, where it becomes the limit-price text. Data gives
        /// the total volume, allvolume is the ratio's denominator, and maxData supplies up to three
        /// levels to list. Prices are rounded to pricePrecision digits before they are shown and
        /// compared.
        /// </summary>
        public void SetData(double price, double allvolume, List<LevelInfo> data, List<LevelInfo> maxData, double avgPrice, double prePrice, int pricePrecision)
        {
            // Resetting first means values from an earlier call do not stay behind when data is
            // empty or maxData has fewer than three entries.
            Clear(price);

            // The format string is built from the precision. For example, precision 2 gives "F2",
            // so 3.14159 is shown as "3.14".
            string format = "F" + pricePrecision.ToString();

            // With null or empty data, every value stays "--". Only the average price's colour is
            // still recalculated at the end.
            if (data != null && data.Count > 0)
            {
                double countSum = 0;
                countSum = data.Sum(x => x.lLevelVol);

                // Rounding the close to the display precision makes the colour match the shown
                // digits. For example, a close of 10.004 at precision 2 becomes 10.00, and a level
                // at 10.001 also rounds to 10.00, so it gets the normal colour.
                prePrice = Math.Round(prePrice, pricePrecision);

                CountData.Content = countSum.ConvertToChineseUnitNumber();
                // Example: countSum 300 and allvolume 1200 give "25.00%". The division is done in
                // doubles, so an allvolume of 0 gives an infinite or NaN value, not an exception.
                RatioData.Content = (countSum / allvolume * 100).ToString("F2") + "%";
                PriceData.Content = Math.Round(avgPrice, pricePrecision).ToString(format);

                // Index 0 fills the first slot and index 1 the second. Every index from 2 up
                // writes the third slot, so with more than three entries the last one is what is
                // shown.
                for (int i = 0; i < maxData.Count; i++)
                {
                    if (i == 0)
                    {
                        // The level price is cast to double and rounded once for the text and
                        // again for the colour comparison, so both use the same value.
                        ValueData1.Content = Math.Round((double)maxData[i].fLevelPx, pricePrecision).ToString(format);
                        ValueData1.Foreground = GetBrushKey(Math.Round((double)maxData[i].fLevelPx, pricePrecision), prePrice);
                        Amount1.Content = ((double)maxData[i].lLevelVol).ConvertToChineseUnitNumber();
                    }
                    else if (i == 1)
                    {
                        ValueData2.Content = Math.Round((double)maxData[i].fLevelPx, pricePrecision).ToString(format);
                        ValueData2.Foreground = GetBrushKey(Math.Round((double)maxData[i].fLevelPx, pricePrecision), prePrice);
                        Amount2.Content = ((double)maxData[i].lLevelVol).ConvertToChineseUnitNumber();
                    }
                    else
                    {
                        ValueData3.Content = Math.Round((double)maxData[i].fLevelPx, pricePrecision).ToString(format);
                        ValueData3.Foreground = GetBrushKey(Math.Round((double)maxData[i].fLevelPx, pricePrecision), prePrice);
                        Amount3.Content = ((double)maxData[i].lLevelVol).ConvertToChineseUnitNumber();
                    }
                }
            }

            // This runs outside the data check. With empty data, avgPrice is compared against the
            // unrounded prePrice, because the rounding above was skipped.
            PriceData.Foreground = GetBrushKey(Math.Round(avgPrice,pricePrecision), prePrice);
        }

        /// <summary>
        /// Returns the up colour when price is above preClose, the down colour when below, and the
        /// normal colour otherwise. For example, 10.05 against 10.00 gives the up colour. A NaN on
        /// either side fails both tests and gives the normal colour.
        /// </summary>
        private Brush GetBrushKey(double price, double preClose)
        {
            Brush result = ConvertConst.normalColor;

            if (price > preClose)
                result = ConvertConst.upColor;
            else if (price < preClose)
                result = ConvertConst.downColor;

            return result;
        }

        /// <summary>
        /// Resets every value label to "--" and the price labels to the normal colour.
        /// UpLowPriceData keeps the colour set by IsBuy and only its text changes.
        /// </summary>
        public void Clear(double price)
        {
            CountData.Content = "--";
            RatioData.Content = "--";
            PriceData.Content = "--";

            ValueData1.Content = "--";
            Amount1.Content = "--";

            ValueData2.Content = "--";
            Amount2.Content = "--";

            ValueData3.Content = "--";
            Amount3.Content = "--";

            PriceData.Foreground = ConvertConst.normalColor;

            ValueData1.Foreground = ConvertConst.normalColor;

            ValueData2.Foreground = ConvertConst.normalColor;

            ValueData3.Foreground = ConvertConst.normalColor;

            // The limit price always uses two decimals, whatever precision SetData was given.
            string strPrice = price.ToString("F2");

            // Only a real positive price is shown. NaN, zero, negative values and anything up to
            // 0.0000001 show "--".
            if (!double.IsNaN(price) && price > 0.0000001)
                UpLowPriceData.Content = strPrice;
            else
                UpLowPriceData.Content = "--";
        }
    }

    /// <summary>
    /// Placement helpers used by FivePanel's constructor to add children to a Grid or a DockPanel.
    /// </summary>
    public static class GridExtension
    {
        /// <summary>
        /// Sets the row and column, and sets a span only when it is non-zero. Passing 0 leaves the
        /// default span of 1, and passing 2 makes the element cover both columns.
        /// </summary>
        public static void AddChild(this Grid grid, UIElement element, int row, int column, int rowSpan, int columnSpan)
        {
            // The element is added before the attached properties are set. WPF applies those
            // properties whenever they change, so this order gives the same layout.
            grid.Children.Add(element);

            Grid.SetRow(element, row);
            Grid.SetColumn(element, column);

            if (rowSpan != 0)
            {
                Grid.SetRowSpan(element, rowSpan);
            }

            if (columnSpan != 0)
            {
                Grid.SetColumnSpan(element, columnSpan);
            }
        }

        /// <summary>
        /// Docks the element at the given side and adds it to the panel.
        /// </summary>
        public static void AddChild(this DockPanel panel, UIElement element, Dock dock)
        {
            DockPanel.SetDock(element, dock);
            panel.Children.Add(element);
        }
    }
}
