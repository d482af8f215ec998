/*
 * Draws the buy and sell bars of one price row. Each bar's element gets a width from a fraction
 * property and the control's current width. Setting a fraction sizes its bar at once, and each
 * size change resizes again every bar whose fraction has been set.
 */
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QuotePriceTickItem.xaml 的交互逻辑
    /// </summary>
    public partial class QuotePriceTickItem : UserControl
    {
        /// <summary>
        /// double.MinValue marks the fraction as never set, which OnSizeChanged checks before
        /// resizing.
        /// </summary>
        public static readonly DependencyProperty BuyWidthProperty = DependencyProperty.Register("BuyWidth", typeof(double), typeof(QuotePriceTickItem), new PropertyMetadata(double.MinValue, OnBuyWidthChangedCallback));

        public double BuyWidth
        {
            get
            {
                return (double)GetValue(BuyWidthProperty);
            }
            set
            {
                SetValue(BuyWidthProperty, value);
            }
        }

        /// <summary>
        /// Runs whenever BuyWidth gets a new value and resizes the buy bar from the current
        /// ActualWidth.
        /// </summary>
        private static void OnBuyWidthChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is QuotePriceTickItem item)
            {
                item.UpdateBuyWidth();
            }
        }

        /// <summary>
        /// BuyWidth is a fraction of the bar area, which is 45% of the control's width. For
        /// example, ActualWidth 200 and BuyWidth 0.5 give a width of 45. The width is computed from
        /// ActualWidth when the value changes and again when the control's size changes.
        /// </summary>
        private void UpdateBuyWidth()
        {
            buyItem.Width = 0.45 * ActualWidth * BuyWidth;
        }

        /// <summary>
        /// Works like BuyWidth, with the same never-set default, for the sell bar.
        /// </summary>
        public static readonly DependencyProperty SellWidthProperty = DependencyProperty.Register("SellWidth", typeof(double), typeof(QuotePriceTickItem), new PropertyMetadata(double.MinValue, OnSellWidthChangedCallback));

        public double SellWidth
        {
            get
            {
                return (double)GetValue(SellWidthProperty);
            }
            set
            {
                SetValue(SellWidthProperty, value);
            }
        }

        private static void OnSellWidthChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is QuotePriceTickItem item)
            {
                item.UpdateSellWidth();
            }
        }

        /// <summary>
        /// Uses the same 45% rule as the buy bar: ActualWidth 300 and SellWidth 0.2 give 0.45 × 300
        /// × 0.2 = 27.
        /// </summary>
        private void UpdateSellWidth()
        {
            sellItem.Width = 0.45 * ActualWidth * SellWidth;
        }

        public QuotePriceTickItem()
        {
            InitializeComponent();
            SizeChanged += OnSizeChanged;
        }

        /// <summary>
        /// Reapplies the widths with the new ActualWidth. A fraction still at double.MinValue is
        /// skipped, because multiplying by it would give a negative width.
        /// </summary>
        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (BuyWidth != double.MinValue)
            {
                UpdateBuyWidth();
            }
            if (SellWidth != double.MinValue)
            {
                UpdateSellWidth();
            }
        }
    }
}
