/*
 * A topmost notice shown on the shared machine while someone controls it: it slides into the
 * bottom-right corner, shows a clock updated every second, and offers a close button guarded by a
 * confirmation. Closing always runs through CloseWnd, a slide-down animation and On_close, which
 * stops the clock, invokes CloseRDP and pauses sharing through DesktopShare.Instance.StopCast
 * before the window closes. UserName and CloseRDP must be set before the window loads and closes
 * respectively, because the name is copied into the text only once.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Utility;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace LANBENOR.RDP
{
    /// <summary>
    /// 接入远程控制的客户端
    /// </summary>
    public partial class OnControlWindow : AIWindow
    {
        private DispatcherTimer _dispatcherTimer = null;

        /// <summary>
        /// 接入者姓名
        /// </summary>
        private string _userName;

        /// <summary>
        /// 结束rdp
        /// </summary>
        private Action _closeRdp;

        public OnControlWindow()
        {
            InitializeComponent();

            appNameText.Text = Core.CoreConfig.AppName;
            Topmost = true;
            this.Loaded += OnControlWindow_Loaded;
        }

        /// <summary>
        /// 接入者姓名
        /// </summary>
        public string UserName { get => _userName; set => _userName = value; }

        /// <summary>
        /// 关闭RDP对象
        /// </summary>
        public Action CloseRDP { get => _closeRdp; set => _closeRdp = value; }

        /// <summary>
        /// onload显示初始位置
        /// </summary>
        private void OnControlWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // If the sender is not a Window the handler returns early, leaving the timer, click
            // handler and animation unset.
            Window window = sender as Window;
            if (null == window)
            {
                return;
            }
            base.TitleHeight = 0;

            closeBorder.MouseLeftButtonDown += Window_MouseLeftButtonDown;

            //在这设置其他的控件值
            userNameRun.Text = string.Format("用户“{0}”正在远程您的电脑", UserName);

            #region 定时器任务
            _dispatcherTimer = new DispatcherTimer();
            _dispatcherTimer.Tick += _dispatcherTimer_Tick;
            // One second (days, hours, minutes, seconds), matching the seconds shown by the clock
            // format.
            _dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 1);
            _dispatcherTimer.Start();
            #endregion

            #region 设置右下角显示
            // Same placement as the invite dialog: right edge minus width minus 10, then Top
            // slides up by the window's height.
            window.Left = SystemParameters.WorkArea.Right - window.ActualWidth - 10;

            double originPosition = SystemParameters.WorkArea.Bottom;
            DoubleAnimation da = new DoubleAnimation()
            {
                Duration = new Duration(TimeSpan.FromMilliseconds(800)),
                EasingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseOut },
                From = originPosition,
                To = originPosition - window.ActualHeight,
            };
            window.BeginAnimation(TopProperty, da);
            #endregion
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Only Cancel keeps the session; any other result proceeds to close.
            if (MessageLightDialog.ShowTip("取消后用户将不能继续远程，确定要结束吗？", "", MessageBoxButton.OKCancel, false, null) == MessageBoxResult.Cancel)
            {
                return;
            }
            this.CloseWnd();

        }

        public void CloseWnd()
        {
            LoggerHelper.DefaultLogger.Info("关闭OnControlWindow");
            // Posting at Background priority onto the application dispatcher lets CloseWnd be
            // called from any thread and runs the animation on the UI thread after pending
            // higher-priority work.
            Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new Action(_dispatcherTimer_TickDo));
        }

        #region 辅助方法区
        private void _dispatcherTimer_Tick(object sender, EventArgs e)
        {
            timeText.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void _dispatcherTimer_TickDo()
        {
            double originPosition = SystemParameters.WorkArea.Bottom;
            DoubleAnimation da = new DoubleAnimation()
            {
                Duration = new Duration(TimeSpan.FromMilliseconds(800)),
                EasingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseOut },
                From = originPosition - this.ActualHeight,
                To = originPosition,
            };
            // Teardown waits for the 800 ms slide-down to finish before stopping RDP.
            da.Completed += On_close;
            this.BeginAnimation(TopProperty, da);
        }
        private void On_close(object sender, EventArgs e)
        {
            _dispatcherTimer?.Stop();
            _dispatcherTimer = null;
            //记得把RdpSession给stop
            _closeRdp?.Invoke();
            // StopCast pauses the shared session and empties DesktopShare's EventHandler, so
            // handlers must be registered again before the next share.
            DesktopShare.Instance.StopCast();
            if (null != this)
            {
                this.Close();
            }
        }
        #endregion
    }
}
