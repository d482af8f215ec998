/*
 * Runs a backtest of one bound strategy: the user picks a start date, an end date and an initial
 * cash amount, and the control then shows either the live run log or the list of past results.
 * SetData must be called before a run, because it binds the strategy's start, close, log and
 * result events and loads that strategy's history list. Each strategy event handler hands its work
 * to the UI thread through Dispatcher.BeginInvoke before it touches a control. The run button
 * checks the Python setup, raises BeforeStart, validates the inputs, starts the strategy and
 * blocks on a modal RuningWindow. A close event from the strategy closes that window, and the
 * window's Closed handler then stops the strategy and raises OnRunningWindowAfterClose.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using LANBENOR.Model;
using LANBENOR.QuantCore;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using System.ComponentModel;
namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// CompileBackTest.xaml 的交互逻辑
    /// </summary>
    public partial class CompileBackTest : System.Windows.Controls.UserControl
    {
        public CompileBackTest()
        {
            InitializeComponent();
            // The default range is one year ending yesterday: a day D gives a start of D-1 minus
            // one year and an end of D-1.
            startEnd.SelectedDate = DateTime.Now.AddDays(-1).AddYears(-1);
            endDate.SelectedDate = DateTime.Now.AddDays(-1);

            // Both pickers share one handler, which caps the selectable range at yesterday each
            // time either calendar opens.
            startEnd.CalendarOpened += DatePicker_CalendarOpenedEventHandler;
            endDate.CalendarOpened += DatePicker_CalendarOpenedEventHandler;
            // A selection in the history list is raised again as this control's own ResultSelected
            // routed event.
            historyBackTest.ResultSelected += historyBackTest_ResultSelected;
        }

        #region Event
        // Create a custom routed event by first registering a RoutedEventID
        // This event uses the bubbling routing strategy
        public static readonly RoutedEvent ResultSelectedEvent = EventManager.RegisterRoutedEvent("ResultSelected", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<MHistoryBackTestResult>), typeof(CompileBackTest));

        // Provide CLR accessors for the event
        /// <summary>
        /// 列表单选事件
        /// </summary>
        [Description("列表单选事件")]
        public event GenericRoutedEventHandler<MHistoryBackTestResult> ResultSelected
        {
            // These accessors map the CLR event onto the routed event, so ancestors can also
            // handle it as it bubbles.
            add { AddHandler(ResultSelectedEvent, value); }
            remove { RemoveHandler(ResultSelectedEvent, value); }
        }

        // This method raises the ResultSelected event
        protected virtual void OnResultSelected(GenericRoutedEventArgs<MHistoryBackTestResult> args)
        {
            // The args must carry ResultSelectedEvent as their RoutedEvent, which
            // historyBackTest_ResultSelected supplies.
            RaiseEvent(args);
        }

        // Create a custom routed event by first registering a RoutedEventID
        // This event uses the bubbling routing strategy
        public static readonly RoutedEvent BeforeStartEvent = EventManager.RegisterRoutedEvent("BeforeStart", RoutingStrategy.Bubble, typeof(GenericRoutedEventHandler<object>), typeof(CompileBackTest));

        // Provide CLR accessors for the event
        /// <summary>
        /// 策略启动之前事件
        /// </summary>
        [Description("策略启动之前事件")]
        public event GenericRoutedEventHandler<object> BeforeStart
        {
            add { AddHandler(BeforeStartEvent, value); }
            remove { RemoveHandler(BeforeStartEvent, value); }
        }

        // This method raises the BeforeStart event
        protected virtual void OnBeforeStart(GenericRoutedEventArgs<object> args)
        {
            RaiseEvent(args);
        }

        /// <summary>
        /// 运行窗口启动后关闭事件
        /// </summary>
        public event Action OnRunningWindowAfterClose;

        #endregion
        /// <summary>
        /// The strategy whose events are currently subscribed; it stays null until SetData receives
        /// a non-null strategy.
        /// </summary>
        private QuantStrategy _strategy = null;
        /// <summary>
        /// The modal window of the current run. BttRun_Click sets it and BuyingWindow_Closed resets
        /// it to null.
        /// </summary>
        RuningWindow _buyingWindow;
        public void SetData(QuantStrategy strategy)
        {
            this.runLogPanel.Clear(true);
            // Detaching from the previous strategy first stops its events from writing into this
            // panel. It also means calling SetData twice with the same strategy leaves one
            // subscription, not two.
            if (null != _strategy)
            {
                _strategy.StartEvent -= _strategy_StartEvent;
                _strategy.CloseEvent -= _strategy_CloseEvent;
                _strategy.LogEvent -= _strategy_LogEvent;
                _strategy.BackResultEvent -= _strategy_BackResultEvent;

            }
            _strategy = strategy;
            // Passing null unbinds: the handlers stay detached and no history is queried.
            if (null == strategy)
            {
                return;
            }
            _strategy.StartEvent += _strategy_StartEvent;
            _strategy.CloseEvent += _strategy_CloseEvent;
            _strategy.LogEvent += _strategy_LogEvent;
            _strategy.BackResultEvent += _strategy_BackResultEvent;
            // The null-conditional chain passes null to the list when the response or its data is
            // missing.
            QuantService.QueryBackResultListAsync(_strategy.StrategyId, resp => Dispatcher.BeginInvoke(new Action(() =>
            {
                // The history list shows the strategy's kept runs and selects the newest, which
                // reaches MainPanel.HandleBackResult through ResultSelected.
                this.historyBackTest.SetData(resp?.Data?.vcBackresult);
            })));
        }

        void _strategy_BackResultEvent(object sender, BackResult e)
        {
            // The handler only queues the work, so the result is added once the UI thread runs the
            // queued action.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The finished run goes to the top of the history list and is selected.
                if (e != null)
                {
                    this.historyBackTest.Add(e);
                }
            }));
        }
        void _strategy_LogEvent(object sender, StrategyLogModel e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // When the event args are null, null is passed to the log panel.
                this.runLogPanel.Add(e?.LogInfo);
            }));
        }

        void _strategy_CloseEvent(object sender, StrategyLogModel e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.runLogPanel.Add(e?.LogInfo);
                // Setting IsHanderClose before Close makes BuyingWindow_Closed call Stop(false) on
                // the strategy.
                if (_buyingWindow != null)
                {
                    _buyingWindow.IsHanderClose = true;
                    _buyingWindow.Close();
                }
            }));
        }

        void _strategy_StartEvent(object sender, StrategyLogModel e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.runLogPanel.Add(e?.LogInfo);
            }));
        }

        void DatePicker_CalendarOpenedEventHandler(object sender, RoutedEventArgs e)
        {
            //开始、结束时间最大
            startEnd.DisplayDateEnd = DateTime.Now.AddDays(-1);
            endDate.DisplayDateEnd = DateTime.Now.AddDays(-1);
        }

        private void historyBackTest_ResultSelected(object sender, GenericRoutedEventArgs<MHistoryBackTestResult> e)
        {
            //结果选择变更
            MHistoryBackTestResult newArgs = null != e ? e.Value : null;
            // The value is re-raised with ResultSelectedEvent, so handlers above this control see
            // it as coming from CompileBackTest; null args become a null value.
            OnResultSelected(new GenericRoutedEventArgs<MHistoryBackTestResult>(newArgs, CompileBackTest.ResultSelectedEvent));
        }

        /// <summary>
        /// 关闭日历响应
        /// </summary>
        private void DatePicker_CalendarClosed(object sender, RoutedEventArgs e)
        {
            DatePicker tempSender = sender as DatePicker;
            if (null != tempSender)
            {
                // After the calendar closes the cap is moved to now; the next opening sets it back
                // to yesterday.
                tempSender.DisplayDateEnd = DateTime.Now;
            }
        }

        private void BttRun_Click(object sender, RoutedEventArgs e)
        {
            // The steps run in this order: the framework check (which may show an install dialog),
            // then the strategy check, then BeforeStart. BeforeStart is raised before CanRun, so
            // it fires even when validation later fails.
            if (!HasInstallFramework())
            {
                return;
            }
            if (null == _strategy)
            {
                return;
            }
            OnBeforeStart(new GenericRoutedEventArgs<object>(null, BeforeStartEvent));
            // The view switches from the history list to a freshly cleared run log.
            this.runLogPanel.Visibility = Visibility.Visible;
            this.historyBackTest.Visibility = Visibility.Collapsed;
            this.runLogPanel.Clear(false);
            //对参数进行验证
            if (CanRun())
            {
                //显示运行界面
                _buyingWindow = new RuningWindow();
                _buyingWindow.Owner = WindowControler.MainWindow;
                _buyingWindow.Closed += BuyingWindow_Closed;
                // Run is called before ShowDialog, so the strategy starts before the modal loop
                // blocks this method. The cash text is parsed with decimal.Parse; the handlers
                // below limit typed and pasted input to ASCII digits.
                _strategy?.Run(new StrategyRunParams() { StartTime = startEnd.SelectedDate, EndTime = endDate.SelectedDate, InitialCash = decimal.Parse(textCash.Text) });
                _buyingWindow.ShowDialog();
            }
        }

        /// <summary>
        /// 显示历史界面
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.runLogPanel.Visibility = Visibility.Collapsed;
            this.historyBackTest.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// 启动成功关闭页面、终止策略执行
        /// </summary>
        private void BuyingWindow_Closed(object sender, EventArgs e)
        {
            // _strategy_CloseEvent sets IsHanderClose to true before it closes the window, and in
            // that case the strategy is stopped here.
            if (_buyingWindow.IsHanderClose)
            {
                _strategy?.Stop(false);
            }
            // Resetting the field means a later close event finds no window to close.
            _buyingWindow = null;
            // Subscribers are notified every time the running window closes, whatever closed it.
            OnRunningWindowAfterClose?.Invoke();

        }

        #region 文本框只可以填写数字
        /// <summary>
        /// 初始权益文本响应
        /// </summary>
        private void tbCash_TextChanged(object sender, TextChangedEventArgs e)
        {
            //此判断可以在文本框全部没有数字时再次加上0
            if (textCash.Text.Length == 0)
            {
                // An emptied box is refilled with LANBENORConstants.DefaultAppNumbericContent,
                // which is the same value CanRun rejects as zero cash.
                textCash.Text = LANBENORConstants.DefaultAppNumbericContent;
            }
        }
        /// <summary>
        /// 初始权益粘贴响应
        /// </summary>
        private void tbCash_DataObjectPastingEventHandler(object sender, DataObjectPastingEventArgs e)
        {
            //禁止粘贴非数字
            //字符串是否是数字
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                // Text is pasted only when every character is a digit: "1000" passes, while
                // "1,000" or "-5" is cancelled. A paste with no string data is cancelled as well.
                String text = (String)e.DataObject.GetData(typeof(String));
                if (!isNumberic(text))
                {

                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// 判断是否是数字
        /// </summary>
        public bool isNumberic(string _string)
        {
            // Null or empty counts as not numeric. Only ASCII digits 0-9 are accepted.
            if (string.IsNullOrEmpty(_string))
            {
                return false;
            }
            foreach (char c in _string)
            {
                // Characters are compared as code points, so "12a" fails at 'a', and full-width or
                // other non-ASCII digits fail too.
                if (c < '0' || c > '9')
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 初始权益输入响应
        /// </summary>
        private void tbCash_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            // Because each typed composition must be all digits, a '.' or '-' is swallowed and the
            // cash amount can only be a whole number.
            if (!isNumberic(e.Text))
            {
                e.Handled = true;
                return;
            }
            e.Handled = false;
        }
        #endregion

        private bool CanRun()
        {
            //日期不可为空
            if (string.IsNullOrWhiteSpace(startEnd.Text) || string.IsNullOrWhiteSpace(endDate.Text))
            {
                MessageLightDialog.ShowTip("日期不可为空", "系统提示", MessageBoxButton.OK);
                return false;
            }
            // Convert.ToDateTime parses the displayed text using the current culture.
            DateTime StartTime = Convert.ToDateTime(startEnd.Text);
            DateTime EndTime = Convert.ToDateTime(endDate.Text);
            // Equal dates compare as 0 and are rejected too, so the end date must fall at least
            // one day after the start date.
            if (DateTime.Compare(StartTime, EndTime) >= 0)
            {
                MessageLightDialog.ShowTip("起始日期不能晚于截止日期", "系统提示", MessageBoxButton.OK);
                return false;
            }
            // This is a plain string comparison against the default content that
            // tbCash_TextChanged puts into an empty box.
            if (textCash.Text == LANBENORConstants.DefaultAppNumbericContent)
            {
                MessageLightDialog.ShowTip("初始化权益不可为0", "系统提示", MessageBoxButton.OK);
                return false;
            }
            return true;
        }

        bool HasInstallFramework()
        {
            // If Python or its library is missing, the install window opens modally and the run is
            // abandoned even after it closes, so the user has to click run again.
            if (!QuantStrategyManager.HasInstallPython() || !QuantStrategyManager.HasInstallPythonLib())
            {
                var installWindow = new QuantInstallWindow();
                installWindow.Closed += (s, e) =>
                {
                } ;
                installWindow.ShowDialog();
                return false;
            }
            return true;
        }
    }
}
