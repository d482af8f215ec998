/*
 * Builds one row of the monitoring list in code: a DockPanel holding labels for time, stock name,
 * hidden stock code, event type name and value. SetValue fills the labels from a
 * ShortWizardViewModel, or clears them when given null. It turns the integer roll time into
 * HH:mm:ss text and picks the color of the type and value labels from the roll type. IsSelected
 * swaps the background between a resource brush and transparent. Every size change resets the
 * labels to automatic width with fixed minimums.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using LANBENOR.Utility.Extensions;
using LANBENOR.ControlsLibrary;
using LANBENOR.Utility;
using LANBENOR.ChartControls;
using LANBENOR.Utility.Helper;
using LANBENOR.Model;
using Label = System.Windows.Controls.Label;

namespace LANBENOR.Modules.Stare
{
    public class UnitPanel : UserControl
    {
        /// <summary>
        /// LastChildFill gives all space left after the docked labels to the last child added,
        /// StockCodeLab, which starts collapsed.
        /// </summary>
        private readonly DockPanel _panel = new DockPanel {LastChildFill = true};
        public Label TimeLab = new Label
        {
            Name        = "TimeLab",
            Content     = string.Empty,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            FontSize = 13.0, 
            FontWeight  = FontWeights.Medium,
            FontFamily = FontConst.DefaultDigitalFontFamily,
            Foreground = ConvertConst.StockameBrush,
            Padding = new Thickness(0.0),
            VerticalContentAlignment = VerticalAlignment.Center,
        };

        public Label StockNameLab = new Label
        {            
            Content     = string.Empty,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            FontSize = 13.0,
            FontWeight = FontWeights.Regular,
            FontFamily = FontConst.DefaultDigitalFontFamily, 
            Foreground = ConvertConst.StockameBrush,
            Padding = new Thickness(0.0),
            VerticalContentAlignment = VerticalAlignment.Center,
        };

        /// <summary>
        /// Starts collapsed, so the code is not shown unless its Visibility is changed; SetValue
        /// still fills in its text.
        /// </summary>
        public Label StockCodeLab = new Label
        {
            Content = string.Empty,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            FontSize = 13.0,
            FontWeight = FontWeights.Medium,
            FontFamily = FontConst.DefaultDigitalFontFamily,
            Visibility = Visibility.Collapsed,
            Foreground = ConvertConst.normalColor,
            Padding = new Thickness(0.0),
            VerticalContentAlignment = VerticalAlignment.Center,
        };

        public Label TypeNameLab = new Label
        {
            Content = string.Empty,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            FontSize = 13.0,
            FontWeight = FontWeights.Regular,
            FontFamily = FontConst.DefaultDigitalFontFamily,
            Foreground = ConvertConst.normalColor,
            Padding = new Thickness(0.0),
            VerticalContentAlignment = VerticalAlignment.Center,
        };

        public Label ValueLab = new Label
        {
            Content = string.Empty,
            HorizontalContentAlignment = HorizontalAlignment.Right,
            FontSize = 13.0,
            FontWeight = FontWeights.Medium,
            FontFamily = FontConst.DefaultDigitalFontFamily,
            Foreground = ConvertConst.normalColor,
            Padding = new Thickness(0.0),
            VerticalContentAlignment = VerticalAlignment.Center,
        };

        /// <summary>
        /// Empty 10-unit spacer that ends up at the far right edge, keeping ValueLab off the
        /// border.
        /// </summary>
        public Label MarginLab = new Label
        {
            Width = 10,
        };


        /// <summary>
        /// Brushes returned by GetColorByRollType; each row creates these three once, and every
        /// call reuses them.
        /// </summary>
        private Brush _redColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#FF517f"));
        private Brush _greenColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#3cb371"));
        private Brush _otherColor = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#c964e9"));

        private int _index = 0;
        /// <summary>
        /// Setting Index also overwrites TimeLab's text with the number; SetValue replaces that
        /// text, so whichever of the two runs last decides what the label shows.
        /// </summary>
        public int Index
        {
            get { return _index; }
            set
            {
                _index = value;
                TimeLab.Content = value.ToString();
            }
        }

        public double Price;

        private bool _isSelected = false;
        /// <summary>
        /// True sets the background to the ListMenuColor80Brush resource looked up through
        /// ResourceHelper, false to transparent; nothing else about the row changes.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                Background = value ? ResourceHelper.GetResource<SolidColorBrush>(ResourceIdConst.ListMenuColor80Brush) : Brushes.Transparent;
            }
        }
        
        public UnitPanel()
        {
            StareResources.Merge();
            this.Width = double.NaN;

            // StockCodeLab's Dock.Right has no effect while LastChildFill is true, because as the
            // last child it fills the remaining space instead.
            DockPanel.SetDock(this.TimeLab, Dock.Left);
            DockPanel.SetDock(this.StockNameLab, Dock.Right);
            DockPanel.SetDock(this.StockCodeLab, Dock.Right);
            DockPanel.SetDock(this.TypeNameLab, Dock.Right);
            DockPanel.SetDock(this.ValueLab, Dock.Right);
            DockPanel.SetDock(this.MarginLab, Dock.Right);

            // DockPanel lays children out in the order added: TimeLab takes the left edge, then
            // MarginLab, ValueLab, TypeNameLab and StockNameLab each take the right edge of what
            // remains, so they appear right to left in that order. Changing this order rearranges
            // the row.
            _panel.Children.Add(this.TimeLab);
            _panel.Children.Add(MarginLab);
            _panel.Children.Add(this.ValueLab);
            _panel.Children.Add(this.TypeNameLab);
            _panel.Children.Add(this.StockNameLab);
            _panel.Children.Add(this.StockCodeLab);


            SizeChanged += UnitPanel_SizeChanged;

            this.Content = _panel;
            
        }

        /// <summary>
        /// 设置数据填充
        /// </summary> 
        public void SetValue(ShortWizardViewModel model)
        {
            // A null model clears every label's text and resets the colors to normalColor, so the
            // row shows nothing from any earlier value.
            if (model != null)
            {
                TimeLab.Content = GetFormatRollTime(model.RollTime);
                TimeLab.Foreground = ConvertConst.StockameBrush;
                // The model is kept on TimeLab.Tag, or null when cleared, so the row's data stays
                // reachable from the label.
                TimeLab.Tag = model;

                StockNameLab.Content = model.RollSecName;
                StockNameLab.Foreground = ConvertConst.StockameBrush;
                // StockCodeLab keeps its initial normalColor; only its text changes.
                StockCodeLab.Content = model.RollSecCode;
                TypeNameLab.Content = model.RollTypeName;
                // Type name and value share the color picked from RollType; a
                // MONITOR_TYPE_XG_PRICE_UP row gets _redColor on both.
                TypeNameLab.Foreground = GetColorByRollType(model.RollType);
                ValueLab.Content = model.RollVale;
                ValueLab.Foreground = GetColorByRollType(model.RollType);
            }
            else
            {
                TimeLab.Content = string.Empty;
                TimeLab.Foreground = ConvertConst.normalColor;
                TimeLab.Tag = model;

                StockNameLab.Content = string.Empty;
                StockNameLab.Foreground = ConvertConst.normalColor;
                StockCodeLab.Content = string.Empty;
                TypeNameLab.Content = string.Empty;
                TypeNameLab.Foreground = ConvertConst.normalColor;
                ValueLab.Content = string.Empty;
                ValueLab.Foreground = ConvertConst.normalColor;
            }
        }

        /// <summary>
        /// Turns an integer time into HH:mm:ss text. For 93005120, "93005120" has 8 digits, is
        /// padded to "093005120", parses as 09:30:05.120 and returns "09:30:05", dropping
        /// milliseconds. Nine or more digits are parsed as they are, so values above 235959999 and
        /// negative values give "--".
        /// </summary>
        private string GetFormatRollTime(int paraRollTime)
        {
            string timeStrRes;

            string timeStr = paraRollTime.ToString();

            DateTime curTime;
            // Any text that does not parse as HHmmssfff is shown as "--".
            if(timeStr != null && DateTime.TryParseExact(timeStr.Length < 9 ? timeStr.PadLeft(9, '0') : timeStr, "HHmmssfff", CultureInfo.CurrentCulture, DateTimeStyles.None, out curTime))
            {
                timeStrRes = curTime.ToString("HH:mm:ss");
            }
            else
            {
                timeStrRes = "--";
            } 

            return timeStrRes;
        }

        private Brush GetColorByRollType(int rollType)
        {
            Brush resBrush = null;
            E_MONITOR_TYPE myRollType = E_MONITOR_TYPE.MONITOR_TYPE_RISING_EXCE;
            // Enum.TryParse accepts any integer text, even one matching no E_MONITOR_TYPE member,
            // so such values reach the default case below.
            if (!Enum.TryParse(rollType.ToString(), out myRollType))
            {
                resBrush = Brushes.Red;
            }

            // Each listed type maps to _redColor, _greenColor or _otherColor; only
            // QUOTE_PRICE_DOWN and DEAL_LIMIT_BUY use _otherColor. A new E_MONITOR_TYPE member
            // needs its own case here, or every call for it falls to the default red and writes a
            // debug log line.
            switch (myRollType)
            {
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_UP:
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_NEW_HIGH:      /**< 新高 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_DOWN:
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_NEW_LOW:       /**< 新低 */
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_SIKOBARI:      /**< 价格杀跌 */
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_PRONE:         /**< 价格拉倒 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_VIGOROUS_ADD:        /**< 激情增仓 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_VIGOROUS_DEL:        /**< 砍仓 */
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_VIG_ADD:             /**< 接柜增仓 */
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_VIG_DEL:             /**< 闪退减仓 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_HQ_CHANGE_PER:          /**< 换手上限 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_HQ_WAVE_PER_UP:         /**< 振幅上限 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_HQ_WAVEHIGH_HIS:        /**< 历史新高波幅 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_HQ_WAVELOW_HIS:         /**< 历史新低波幅 */
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_HQ_WAVEHIGH_YEAR:       /**< 年内新高波幅 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_HQ_WAVELOW_YEAR:        /**< 年内新低波幅*/
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_LIMIT_OPEN_NUM:         /**< 开板数 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_ROLL_SELL_FAILED:       /**< 翻空 */
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_QUOTE_PARTIAL_BUY:      /**< 买单大于卖单 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_QUOTE_PARTIAL_SELL:     /**< 卖单大于买单 */
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_QUOTE_PRICE_UP:
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_QUOTE_PRICE_DOWN:
                    resBrush = _otherColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_DEAL_BIG_BUY:            /**< 大成交买入 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_DEAL_BIG_SELL:           /**< 大成交卖出 */
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_LIMIT_OPEN_FAILED:       /**< 开板回封 */
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_DEAL_LIMIT_BUY:          /**< 买入失败封板 */
                    resBrush = _otherColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_XG_PRICE_LIMIT_DOWN:
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_HQ_CHANGE_PER_DOWN:
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_HQ_WAVE_PER_DOWN:
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_LIMIT_DOWN_OPEN_NUM:
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_DEAL_BUY_EXCE:
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_DEAL_SELL_EXCE:
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_RISING_SPEED_UP:
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_RISING_SPEED_DOWN:
                    resBrush = _greenColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_QUOTE_BIG_BUY:
                    resBrush = _redColor; break;
                case E_MONITOR_TYPE.MONITOR_TYPE_QUOTE_BIG_SELL:
                    resBrush = _greenColor; break;
                default:
                    // Logs the unmatched value at debug level and returns Brushes.Red, which
                    // differs from _redColor.
                    LoggerHelper.Logger.Debug(string.Format(@"默认：{0}{1}类型值:{2}", LogConst.PreDebug, LogConst.ParamError, rollType));
                    resBrush = Brushes.Red; break;
            }
            return resBrush;
        }

        /// <summary>
        /// Runs on every size change and always sets the same values: automatic width, with
        /// minimums of 60 units (120/2) for time, name and type name, and 65 units (130/2) for the
        /// value.
        /// </summary>
        private void UnitPanel_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.TimeLab.Width = double.NaN;
            this.TimeLab.MinWidth = 120d / 2;

            this.StockNameLab.Width = double.NaN;
            this.StockNameLab.MinWidth = 120d / 2;

            this.TypeNameLab.Width = double.NaN;
            this.TypeNameLab.MinWidth = 120d / 2;


            this.ValueLab.Width = double.NaN;
            this.ValueLab.MinWidth = 130d / 2;
        }
    }
}
