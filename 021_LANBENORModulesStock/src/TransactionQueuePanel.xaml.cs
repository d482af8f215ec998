/*
 * A WPF panel that shows the order-by-order queue for one security, with bids in the left grid and
 * asks in the right, driven by a shared OrderQueueViewModel singleton. SetData passes the quote to
 * the view model and keeps it, so Selected can reinitialise the queue later and UnSelected can
 * unsubscribe. On its first Loaded event the panel reads the stored minimum-order filter into the
 * view model. Later global parameter updates are applied on the dispatcher. The combo box, numeric
 * box and save button send a new filter back to GlobalSettingsManager, and a converter highlights
 * large values.
 */
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using LANBENOR.ControlsLibrary;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using LANBENOR.DataCenter;

namespace LANBENOR.Modules.Stock
{
    /// <summary>
    /// TransactionQueuePanel.xaml 的交互逻辑
    /// </summary>
    public partial class TransactionQueuePanel : UserControl, ITabItemData, ISelection
    {
        private const string StartIconKey = "Icon_Start";
        private const string SuspendIconKey = "Icon_Suspend";

        /// <summary>
        /// Every panel instance binds to the same singleton view model, so filter, pause state and
        /// cleared data are shared between them.
        /// </summary>
        public OrderQueueViewModel viewModel { get; set; }
        /// <summary>
        /// These two strings are matched literally by the switches in the Loaded, ParamUpdated and
        /// SelectionChanged handlers, so changing one means changing all of them.
        /// </summary>
        List<string> _typeList = new List<string>() { "手数", "金额" };
        /// <summary>
        /// Stays empty until the combo box raises SelectionChanged, and Button_Click saves whatever
        /// it holds.
        /// </summary>
        string _type = string.Empty;
        double _amount = 0;   // 逐笔委托下限

        /// <summary>
        /// Both are filled only by SetData, and UnSelected and Selected depend on them.
        /// </summary>
        private string ProSecCode { get; set; }
        private MQuote _mQuote { get; set; }
        public TransactionQueuePanel()
        {
            this.InitializeComponent();
            // On a new instance the property has not been set yet, so the singleton is always
            // assigned here.
            if (null == viewModel)
            {
                this.viewModel = LANBENOR.Utility.Singleton<OrderQueueViewModel>.Instance;
            }
            this.DataContext = this;
            //--统一初始化有效委托量   
            cb_type.ItemsSource = _typeList;
            viewModel.ResourceKey = SuspendIconKey;
            // Removing before adding keeps at most one handler from this instance on the shared
            // event, even if this code runs again.
            LANBENOR.Utility.Singleton<QuoteViewModel>.Instance.QuoteInited -= QuoteInited;
            LANBENOR.Utility.Singleton<QuoteViewModel>.Instance.QuoteInited += QuoteInited;

            Loaded -= TransactionQueuePanel_Loaded;
            Loaded += TransactionQueuePanel_Loaded;
        }

        /// <summary>
        /// Makes sure the stored setting is read into the view model only on the first Loaded
        /// event. Later Loaded events only resync the controls.
        /// </summary>
        bool _isLoaded = false;
        void QuoteInited()
        {
            // A freshly initialised quote resets the panel to running, empties the queues and sets
            // the previous close used by the view model.
            viewModel.ResourceKey = SuspendIconKey;
            viewModel.TransClear();
            viewModel.PreClosePrice = LANBENOR.Utility.Singleton<QuoteViewModel>.Instance.PreClosePrice;
        }

        private void TransactionQueuePanel_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_isLoaded)
            {
                var paramSetting = LANBENOR.Utility.Singleton<GlobalSettingsManager>.Instance.GetTransQueueSetting();
                decimal num;
                // A missing setting or a non-numeric value falls back to amount 0 and lot mode.
                if (paramSetting != null && decimal.TryParse(paramSetting.ParamValue, out num))
                {
                    TransType type = TransType.Null;
                    switch (paramSetting.Remark)
                    {
                        case "手数":
                            type = TransType.Hand;
                            break;
                        case "金额":
                            type = TransType.Money;
                            break;
                        default:
                            // Any other remark text falls back to lot mode.
                            type = TransType.Hand;
                            break;
                    }
                    // The cast truncates toward zero, so a stored "1.5" loads as 1 and "-2.7" as
                    // -2.
                    viewModel.Amount = (int)num;
                    viewModel.TransType = type;
                }
                else
                {
                    viewModel.Amount = 0;
                    viewModel.TransType = TransType.Hand;
                }

                _isLoaded = true;
            }

            // Subscribed on every Loaded, with the same remove-then-add guard against duplicate
            // handlers.
            LANBENOR.Utility.Singleton<GlobalSettingsManager>.Instance.ParamUpdated -= Instance_ParamUpdated;
            LANBENOR.Utility.Singleton<GlobalSettingsManager>.Instance.ParamUpdated += Instance_ParamUpdated;

            if (viewModel != null)
            {
                // Index 1 is the amount entry and index 0 is the lot entry, which also covers
                // TransType.Null.
                switch (viewModel.TransType)
                {
                    case TransType.Money:
                        cb_type.SelectedIndex = 1;
                        break;
                    case TransType.Hand:
                    default:
                        cb_type.SelectedIndex = 0;
                        break;

                }
                Num_Amount.Value = viewModel.Amount;
            }
        }

        /// <summary>
        /// The quote is kept so Selected can resubscribe after the tab was left. The reconnected
        /// flag is not read.
        /// </summary>
        public void SetData(MQuote data, bool reconnected = false)
        {
            viewModel.InitTransQueue(data);
            ProSecCode = data.SecCode;
            _mQuote = data;
        }

        private void Instance_ParamUpdated(object sender, SettingArgs e)
        {
            //应用到全局设置面板
            if (e.TargetModule != ModuleIdEnum.IndividualShare) return;
            // Only transaction-queue settings for the individual-share module get past these two
            // checks.
            if (e.TargetConfigType != GlobalConfigTypeEnum.TransQueueSetting) return;

            var paramData = e.Param;
            decimal paramValue = decimal.MinValue;
            // Like the initial load, this accepts decimals, so "1.5" works here as well.
            if (paramData != null && decimal.TryParse(paramData.ParamValue, out paramValue))
            {
                if ("TransQueue".Equals(paramData.ParamName))
                {
                    //根据配置方案类型，筛选并替换生效窗体
                    TransType type = TransType.Null;
                    // With no default branch, an unknown remark leaves type as TransType.Null,
                    // unlike the first load, which falls back to lots.
                    switch (paramData.Remark)
                    {
                        case "金额":
                            type = TransType.Money;
                            break;
                        case "手数":
                            type = TransType.Hand;
                            break;
                    }

                    // Queued asynchronously on the control's dispatcher, so the view model is
                    // updated after this handler returns. The full decimal value is passed,
                    // without the int cast used on first load.
                    this.Dispatcher.BeginInvoke(new Action(() => 
                    {
                        viewModel.UpDateTrans(type, paramValue);
                    }));
                }
            }
        }

        private void grid_left_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
            // The current last row is captured before the next page is appended, so the view can
            // stay on it afterward.
            var lastMdl = viewModel.BidTransBackUpSource.LastOrDefault();
            viewModel.LoadNextPage(true);
            if (lastMdl != null)
            {
                // Background priority runs after layout has processed the appended rows, so
                // ScrollIntoView can find the captured row.
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, () =>
                {
                    grid_left.ScrollIntoView(lastMdl);
                });
            }
        }

        private void grid_right_ScrollToBottom(object sender, GenericRoutedEventArgs<object> e)
        {
            var lastMdl = viewModel.AskTransBackUpSource.LastOrDefault();
            // false selects the ask side, and true in the handler above selects the bid side.
            viewModel.LoadNextPage(false);
            if (lastMdl != null)
            {
                this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, () =>
                {
                    grid_right.ScrollIntoView(lastMdl);
                });
            }
        }

        void ITabItemData.Refresh()
        {
        }

        public void UnSelected()
        {
            LoggerHelper.SocketLogger.Trace($"【TransactionQueuePanel 取消L2Order订阅】:{ProSecCode},{DataCenterContext.QuoteLevel}");
            // The log line records the code and quote level before the order subscription is
            // dropped.
            viewModel.UnSubscribeTrans();
        }

        public void Selected()
        {
            // Does nothing if SetData has never been called.
            if (_mQuote != null)
            {
                viewModel.InitTransQueue(_mQuote);
            }
        }

        // 逐笔委托开始暂停功能
        private void IconButton_Click(object sender, RoutedEventArgs e)
        {
            // When paused, a click resumes the feed and refreshes it.
            if (viewModel.IsStop)
            {
                viewModel.IsStop = false;
                viewModel.ResourceKey = SuspendIconKey;
                viewModel.RefreshTrans();
                return;
            }
            viewModel.IsStop = true;
            // The icon shows the action the next click will take, so Start is shown while paused.
            viewModel.ResourceKey = StartIconKey;
        }

        //逐笔委托类型
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems?.Count > 0)
            {
                var item = e.AddedItems[0];
                if (item != null)
                {
                    // A null item leaves the previous _type in place, and the switch below uses
                    // that value again.
                    _type = item.ToString();
                }
                switch (_type)
                {
                    case "手数":
                        tb_Suffix.Text = "手";
                        break;
                    case "金额":
                        // In amount mode the number is entered in units of ten thousand, so 50
                        // means 500,000.
                        tb_Suffix.Text = "万";
                        break;
                }
            }
        }

        //逐笔委托数据
        private void NumericUpDown_ValueChanged(object sender, RoutedPropertyChangedEventArgs<decimal> e)
        {
            // Kept as double, and its ToString text is what Button_Click saves.
            _amount = (double)e.NewValue;
        }

        // 逐笔委托手数设置
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Saves the combo and numeric box values, not the view model values, and only logs
            // when the update returns false.
            var result = LANBENOR.Utility.Singleton<GlobalSettingsManager>.Instance.UpdateTransQueueSetting(_type, _amount.ToString());
            if (!result)
            {
                LoggerHelper.Logger.Error($"[L2设置]：逐笔委托设置 【{_type}】-【{_amount}】失败！");
            }
        }

    }

    /// <summary>
    /// One-way converter that colours a cell when its value is large.
    /// </summary>
    public class LargeAmountToColorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            decimal resultData;
            // The value is parsed from its string form, so "500" and 500m are highlighted, while
            // "499.9", null or non-numeric text get the normal colour.
            if (value != null && decimal.TryParse(value.ToString(), out resultData) && resultData >= 500)
            {
                // A new brush is parsed and created on every call that meets the threshold.
                return new SolidColorBrush((Color)ColorConverter.ConvertFromString("#cc0099"));
            }
            return ConvertConst.normalColor;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns UnsetValue, so the binding can only be used one way.
            return DependencyProperty.UnsetValue;
        }
    }
}
