/*
 * A range slider control whose two thumbs each pick a discrete SpeedValueType. On every change it
 * converts both thumb values to the enum, colours each thumb and its label by where the value sits
 * relative to 5, writes the matching label text and font, and raises ValuesChanged with the lower
 * and higher values. Nothing happens unless both values convert to something other than
 * SpeedValueType.Null.
 */
using LANBENOR.Utility;
using LANBENOR.ControlsLibrary;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace LANBENOR.Modules.Stare
{
    /// <summary>
    /// SpeedSliderControl.xaml 的交互逻辑
    /// </summary>
    public partial class SpeedSliderControl : UserControl
    {
        /// <summary>
        /// Neutral brush used when a thumb's value is exactly 5.
        /// </summary>
        private SolidColorBrush colorGray = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#718497"));

        public SpeedSliderControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Raised with the lower value first and the higher value second, only after the colours
        /// and labels have been updated.
        /// </summary>
        public event ValuesChangedHandle ValuesChanged;

        private void Slider_ValuesChanged(object sender, RoutedEventArgs e)
        {
            var rangeSlider = sender as RangeSlider;

            if (rangeSlider != null)
            {
                SpeedValueType lowerValueElement = SpeedValueType.Null;
                SpeedValueType higherValueElement = SpeedValueType.Null;

                higherValueElement = ConvertToElement(rangeSlider.HigherValue);
                lowerValueElement = ConvertToElement(rangeSlider.LowerValue);

                if (higherValueElement != SpeedValueType.Null && lowerValueElement != SpeedValueType.Null)
                {
                    SetThumbColor(lowerValueElement, higherValueElement);

                    SetTextBlockBinding(higherValueElement, higherTextBlock);
                    SetTextBlockBinding(lowerValueElement, lowerTextBlock);

                    ValuesChanged?.Invoke(lowerValueElement, higherValueElement);
                }
            }
        }

        /// <summary>
        /// Cases not listed leave the existing text unchanged, and the font is still chosen from
        /// that text.
        /// </summary>
        private void SetTextBlockBinding(SpeedValueType element, TextBlock textBlock)
        {
            switch (element)
            {
                case SpeedValueType.limitDown:
                    textBlock.Text = "跌停";
                    break;
                case SpeedValueType.MinusThreePercent:
                    textBlock.Text = "-3%";
                    break;
                case SpeedValueType.MinusTwoPercent:
                    textBlock.Text = "-2%";
                    break;
                case SpeedValueType.MinusOnePercent:
                    textBlock.Text = "-1%";
                    break;
                case SpeedValueType.Zero:
                    textBlock.Text = "0%";
                    break;
                case SpeedValueType.OnePercent:
                    textBlock.Text = "1%";
                    break;
                case SpeedValueType.TwoPercent:
                    textBlock.Text = "2%";
                    break;
                case SpeedValueType.ThreePercent:
                    textBlock.Text = "3%";
                    break;
                case SpeedValueType.limitUp:
                    textBlock.Text = "涨停";
                    break;
                default:
                    break;
            }

            // For "-3%", Trim('%') gives "-3" and Trim('-') gives "3", which parses, so the number
            // font is used. The two text labels do not parse and get the "KaiTi" resource.
            string fontTemp = textBlock.Text.Trim('%').Trim('-');
            double fontValue;
            textBlock.FontFamily = ResourceHelper.GetResource<FontFamily>(double.TryParse(fontTemp, out fontValue) ? "NumberFontFamily" : "KaiTi");
        }

        /// <summary>
        /// Lower thumb: values 0 to 4 are green, 5 is gray, anything else is red. Higher thumb:
        /// values 6 to 9 are red, 5 is gray, anything else is green.
        /// </summary>
        private void SetThumbColor(SpeedValueType lower, SpeedValueType higher)
        {
            int lowerInt = (int)lower;
            int higherInt = (int)higher;

            //涨幅颜色
            if (lowerInt < 5 && lowerInt >= 0)
            {
                slider.LowerThumbBackground = ConvertConst.green;
                lowerTextBlock.Foreground = ConvertConst.green;
            }
            else if (lowerInt == 5)
            {
                slider.LowerThumbBackground = colorGray;
                lowerTextBlock.Foreground = colorGray;
            }
            else
            {
                slider.LowerThumbBackground = ConvertConst.red;
                lowerTextBlock.Foreground = ConvertConst.red;
            }

            //跌幅颜色
            if (higherInt > 5 && higherInt <= 9)
            {
                slider.HigherThumbBackground = ConvertConst.red;
                higherTextBlock.Foreground = ConvertConst.red;
            }
            else if (higherInt == 5)
            {
                slider.HigherThumbBackground = colorGray;
                higherTextBlock.Foreground = colorGray;
            }
            else
            {
                slider.HigherThumbBackground = ConvertConst.green;
                higherTextBlock.Foreground = ConvertConst.green;
            }
        }

        private SpeedValueType ConvertToElement(double current)
        {
            // The slider value is truncated toward zero before the cast, so 2.9 becomes 2 and -0.5
            // becomes 0. The enum's numeric values therefore have to line up with the slider's
            // range.
            return (SpeedValueType)(int)current;
        }
    }
}
