/*
 * Renders one price level of a Level-2 queue: title, price, volume, order count, average size and
 * up to fifty individual orders. SetData stores the model and snapshot so the same rendering can
 * be repeated on each Loaded and when the IsFluctuateColor setting changes through
 * GlobalSettingsManager.ParamUpdated. Colors come from ConvertConst. The side sets the list color,
 * and the price is colored against the level's previous close unless a background highlight
 * applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// QueueGrid.xaml 的交互逻辑
    /// </summary>
    public partial class QueueGrid : UserControl
    {
        public QueueGrid()
        {
            InitializeComponent();

            FontColor = (SolidColorBrush)ConvertConst.normalColor;
            IsShowUpDwon = Singleton<GlobalSettingsManager>.Instance.GetShowUpDown();

            // The handler is held only while the grid is in the visual tree; unsubscribing before
            // subscribing keeps one handler per grid instance.
            Loaded += (s, args) =>
            {
                Singleton<GlobalSettingsManager>.Instance.ParamUpdated -= OnParamUpdated;
                Singleton<GlobalSettingsManager>.Instance.ParamUpdated += OnParamUpdated;
                IsShowUpDwon = Singleton<GlobalSettingsManager>.Instance.GetShowUpDown();
                SetData(_model, _quote);
            };
            Unloaded += (s, args) => Singleton<GlobalSettingsManager>.Instance.ParamUpdated -= OnParamUpdated;
        }

        /// <summary>
        /// 参数变更触发事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnParamUpdated(object sender, SettingArgs e)
        {
            // Only the IsFluctuateColor setting matters here. The redraw goes through the
            // dispatcher so the controls are touched on the UI thread.
            if (e.TargetConfigType == GlobalConfigTypeEnum.GlobalConfigType_IsFluctuateColor)
            {
                IsShowUpDwon = System.Convert.ToBoolean(e.Param.ParamValue);
                this.Dispatcher.BeginInvoke(new Action(() => { SetData(_model, _quote); }));
            }
        }


        public void SetData(QuoteL2GearModel model, SecQuote quote)
        {
            // Model and quote are stored first, even when model is null, so later redraws reuse
            // them. A null model leaves the displayed values as they were.
            _model = model;
            _quote = quote;
            if (model != null)
            {
                PreClosePrice = model.PreClosePrice;

                // The side is decided by the title text: any title containing 买 is Buy with the up
                // color, and every other title is Sell with the down color.
                if (model.Title.Contains("买"))
                {
                    this.QueueType = QueueType.Buy;
                    FontColor = (SolidColorBrush)ConvertConst.upColor;
                }
                else
                {
                    this.QueueType = QueueType.Sell;
                    FontColor = (SolidColorBrush)ConvertConst.downColor;
                }
                tb_Title.Text = model.Title;
                // A NaN or zero price shows "--" in the normal color on a transparent background.
                if (float.IsNaN(model.Price) || model.Price == 0)
                {
                    tb_Price.Text = GetNullString();
                    tb_Price.Foreground = ConvertConst.normalColor;
                    tb_Price.Background = ConvertConst.TransparentColor;
                }
                else
                {
                    // Digit 0 falls back to two decimals. For example, price 12.5 shows "12.50"
                    // with Digit 0 and "12.500" with Digit 3.
                    int digit = 2;
                    if (model.Digit != 0)
                        digit = model.Digit;
                    tb_Price.Text = model.Price.ToString(string.Format("F{0}", digit));
                    tb_Price.Background = ConvertConst.GetShowUpDownBackgroundColor(quote, model.Price, IsShowUpDwon);
                    // When the up/down background applies, the text stays normal-colored;
                    // otherwise Convert colors it against PreClosePrice.
                    tb_Price.Foreground = tb_Price.Background != ConvertConst.TransparentColor ? ConvertConst.normalColor : Convert(model.Price);
                }

                // Integer division drops the remainder; for example, OrderVolume 12345 gives 123
                // before ConvertToChineseUnitNumber formats it.
                long volume = model.OrderVolume / 100;
                tb_OrderVolume.Text = string.Format("{0}", volume.ConvertToChineseUnitNumber(-1));

                if (model.OrderCount != 0)
                {
                    tb_OrderCount.Text = string.Format("{0}", model.OrderCount);
                    // The average uses the divided volume; for example, 123 over 4 orders gives
                    // 30.75, shown as "30.8". Zero orders takes the else branch, so there is no
                    // division by zero.
                    var averageVolume = volume * 1d / model.OrderCount;
                    tb_AverageVolume.Text = string.Format("{0:F1}", averageVolume);
                }
                else
                {
                    tb_OrderCount.Text = GetNullString();
                    tb_AverageVolume.Text = GetNullString();
                }

                var sourceList = new List<L2OrderModel>();
                // Lists at most the first 50 detail orders, each tagged with this grid's side.
                model?.DetailQueue?.Take(50)?.ToList()?.ForEach(x =>
                {
                    var order = L2OrderModel.Convert(x);
                    order.QueueType = this.QueueType;
                    sourceList.Add(order);
                });

                // A trailing "…" entry is added whenever the queue holds 50 or more orders.
                if (model?.DetailQueue?.Count >= 50)
                {
                    sourceList.Add(new L2OrderModel { Display = "…" });
                }
                lb_queue.ItemsSource = sourceList;
                lb_queue.Foreground = FontColor;
            }
        }

        private SecQuote _quote;
        private QuoteL2GearModel _model;

        /// <summary>
        /// Raises a new MouseWheel event from lb_queue with the same delta, so the wheel also
        /// reaches handlers for the bubbling MouseWheel event around the list.
        /// </summary>
        private void lb_queue_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta);
            eventArg.RoutedEvent = Grid.MouseWheelEvent;
            eventArg.Source = sender;
            lb_queue.RaiseEvent(eventArg);
        }

        #region 数据设置
        private string GetNullString()
        {
            return "--";
        }
        #endregion

        /// <summary>
        /// 红点：表示在开盘时价高于昨收价的成交
        /// 绿点：表示在开盘时价低于昨收价的成交
        /// 白点：成交价等于昨收价；或者其他无效的成交价
        /// </summary>
        /// <param name="currentPrice"></param>
        /// <returns></returns>
        private SolidColorBrush Convert(float currentPrice)
        {
            //白点：成交价等于昨收价；或者其他无效的成交价
            if (currentPrice > PreClosePrice)
                return (SolidColorBrush)ConvertConst.upColor;
            else if (currentPrice == PreClosePrice)
                return (SolidColorBrush)ConvertConst.normalColor;
            else
                return (SolidColorBrush)ConvertConst.downColor;
        }

        /// <summary>
        /// Set from each model in SetData and compared by Convert. For example, with 10.00 a price
        /// of 10.05 is up-colored and 9.98 is down-colored.
        /// </summary>
        private float PreClosePrice { get; set; }
        public SolidColorBrush FontColor { get; set; }
        private QueueType QueueType { get; set; }
        /// <summary>
        /// Whether the up/down background highlight is on. It is read from GlobalSettingsManager at
        /// construction and on each load, and updated by ParamUpdated.
        /// </summary>
        private bool IsShowUpDwon = true;
    }
}
