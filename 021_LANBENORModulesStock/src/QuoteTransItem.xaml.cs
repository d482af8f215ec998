/*
 * Renders one tick-by-tick trade row from a TransModel. SetDate is the single entry point: it
 * stores the model, chooses the top border and selection background, then fills time, quantity and
 * price text and sets the amount color and direction icon. A null model still goes through every
 * step, giving a blank row with a transparent amount and no icon.
 */
#region Using Directives

using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.Modules.Stock.Model;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

#endregion

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QuoteTransItem.xaml 的交互逻辑
    /// </summary>
    public partial class QuoteTransItem : UserControl
    {
        /// <summary>
        /// 数据源
        /// </summary>
        public TransModel Source { get; set; }

        public QuoteTransItem()
        {
            InitializeComponent();

        }

        public void SetDate(TransModel model)
        {
            this.Source = model;
            // The top border is drawn when DisplayTime differs from TimeIndex as text, and hidden
            // when they match, when DisplayTime is empty or when there is no model; for example
            // DisplayTime "10" with TimeIndex 10 hides it.
            if (model != null && !string.IsNullOrEmpty(model.DisplayTime))
            {
                if (!model.DisplayTime.Equals(model.TimeIndex.ToString()))
                {
                    ShowBorder();
                }
                else
                {
                    HiddenBorder();
                }
            }
            else
            {
                HiddenBorder();
            }

            if (model != null && model.IsSelect)
            {
                SetSelect();
            }
            else
            {
                SetUnSelect();
            }
            // SetViewDate runs before SetType, so the amount color chosen by SetType wins; price
            // text and color come only from SetViewDate.
            SetViewDate();
            SetType();
            SetIcon();
        }

        private void ShowBorder()
        {
            // Thickness is left, top, right, bottom: this adds a 1-pixel top line to the right
            // edge that is always drawn.
            this.bd_MainBorder.BorderThickness = new Thickness(0, 1, 1, 0);
        }

        private void HiddenBorder()
        {
            this.bd_MainBorder.BorderThickness = new Thickness(0, 0, 1, 0);
        }

        public void SetSelect()
        {
            // Each call parses the hex color and creates a new brush.
            this.bd_MainBorder.Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF284468"));
        }

        public void SetUnSelect()
        {
            this.bd_MainBorder.Background = Brushes.Transparent;
        }

        /// <summary>
        /// 逐笔类型处理
        /// </summary>
        private void SetType()
        {
            if (this.Source != null)
            {
                switch (this.Source.TradeSide)
                {
                    // TradeSide 0 is colored up, 1 down; 2 and any other value use the normal
                    // color.
                    case 0:
                        this.tb_Amount.Foreground = ConvertConst.upColor;
                        break;
                    case 1:
                        this.tb_Amount.Foreground = ConvertConst.downColor;
                        break;
                    case 2:
                        this.tb_Amount.Foreground = ConvertConst.normalColor;
                        break;
                    default:
                        this.tb_Amount.Foreground = ConvertConst.normalColor;
                        break;
                }
            }
            else
            {
                // With no model, the amount text is drawn transparent.
                this.tb_Amount.Foreground = Brushes.Transparent;
            }
        }

        /// <summary>
        /// 逐笔图标处理
        /// </summary>
        private void SetIcon()
        {
            if (this.Source != null)
            {
                // The icon comes from the model's DirectionImageKey and is collapsed when there is
                // no model.
                this.ib_Direction.ResourceKey = this.Source?.DirectionImageKey;
                this.ib_Direction.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                this.ib_Direction.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 行情数据处理
        /// </summary>
        private void SetViewDate()
        {
            // With a null Source each of these texts becomes null, which leaves the text blocks
            // empty.
            this.tb_Time.Text = this.Source?.DisplayTime;
            this.tb_Amount.Text = this.Source?.TradeQty.ToString();
            // Digit sets the decimal places, so Digit 2 shows a price of 12.3 as "12.30".
            this.tb_Price.Text = this.Source?.TradePrice.ToString(string.Format("F{0}", this.Source?.Digit));
            if (this.Source != null)
            {
                // Price color compares the trade price with the previous close: above is up, equal
                // is normal, below is down.
                if (this.Source.TradePrice > this.Source.PreClosePrice)
                {
                    this.tb_Price.Foreground = ConvertConst.upColor;
                }
                else if (this.Source.TradePrice == this.Source.PreClosePrice)
                {
                    this.tb_Price.Foreground = ConvertConst.normalColor;
                }
                else
                {
                    this.tb_Price.Foreground = ConvertConst.downColor;
                }
            }
            else
            {
                this.tb_Price.Foreground = ConvertConst.normalColor;
            }
        }
    }
}
