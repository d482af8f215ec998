/*
 * A small notice window slides up from the bottom-right of the work area to ask whether a named
 * user may take remote control. A click on one of its images, or a 180-second background
 * countdown, plays a slide-down animation; only when that finishes does InviteRemoteWin_Closed
 * pick one callback from HandleEvents according to _agreeConnect, run it, clear the map, cancel
 * the countdown and close the window. Callers therefore fill HandleEvents before the dialog loads;
 * because the map is cleared on the first completion, any later completion finds nothing to run.
 */
using LANBENOR.Core;
using LANBENOR.Utility;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace LANBENOR.RDP
{
    /// <summary>
    /// 邀请远程界面
    /// </summary>
    public partial class InviteRemoteDialog : Window
    {
        /// <summary>
        /// 注册的事件
        /// </summary>
        private Dictionary<string, Action> _handleEvents;
        /// <summary>
        /// 超时控制token
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        /// <summary>
        /// 是否允许
        /// </summary>
        private bool _agreeConnect;

        public InviteRemoteDialog()
        {
            InitializeComponent();
            appNameText.Text = CoreConfig.AppName;
            // Starts false, so every path except a click on cancelImage ends with the callback for
            // the refusal key.
            _agreeConnect = false;
            this.HandleEvents = new Dictionary<string, Action>();

            // Removing before adding keeps InviteRemoteDialog_Loaded from being subscribed twice.
            this.Loaded -= InviteRemoteDialog_Loaded;
            this.Loaded += InviteRemoteDialog_Loaded;
            //执行其他的控制
            HandleOtherCtrl();
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            set => this.userNameRun.Text = $"用户“{value}”请求远程协助";
        }

        /// <summary>
        /// 是否是服务端
        /// </summary>
        public bool IsServer
        {
            set => this.serverRun.Text = !value ? "远程桌面申请" : "远程桌面申请";
        }

        /// <summary>
        /// 注册的事件
        /// </summary>
        public Dictionary<string, Action> HandleEvents { get => _handleEvents; set => _handleEvents = value; }

        private void InviteRemoteDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // bottomBorder and closeImage both close with _agreeConnect unchanged, while
            // cancelImage sets it to true before closing.
            this.dragArea.MouseLeftButtonDown += Window_MouseLeftButtonDown;
            this.bottomBorder.MouseLeftButtonDown += RefusedAction_MouseLeftButtonDown;
            this.cancelImage.MouseLeftButtonDown += CloseClick_MouseLeftButtonDown;
            this.closeImage.MouseLeftButtonDown += AllowedAction_MouseLeftButtonDown;

            // This parameterless overload plays the slide-in animation; it runs here because
            // ActualWidth and ActualHeight are measured only once the window has loaded.
            RefusedAction_MouseLeftButtonDown();

            // Passing _cts.Token only keeps the task from starting if already cancelled, so doTask
            // also polls the token itself.
            Task.Factory.StartNew(doTask, _cts.Token);
        }

        private void HandleOtherCtrl()
        {
            //阴影效果
            DropShadowEffect fx = new DropShadowEffect()
            {
                BlurRadius = 10,
                Direction = 270,
                Opacity = 0,
                ShadowDepth = 3,
                Color = Colors.Gray,
            };

            this.cancelImage.Effect = fx;
            this.closeImage.Effect = fx;
            // One animation drives the single effect shared by both images, so they pulse
            // together: opacity rises from 0 to 1 over 500 ms, reverses, and repeats for as long
            // as the window exists.
            DoubleAnimation da = new DoubleAnimation()
            {
                Duration = new Duration(TimeSpan.FromMilliseconds(500)),
                EasingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseOut },
                From = 0,
                To = 1,
                AutoReverse = true,
                RepeatBehavior = RepeatBehavior.Forever
            };
            fx.BeginAnimation(DropShadowEffect.OpacityProperty, da);
        }

        /// <summary>
        /// 设置最初位置
        /// </summary>
        private void RefusedAction_MouseLeftButtonDown()
        {
            // Example: with a work-area right edge of 1920 and a window 300 wide, Left = 1920 -
            // 300 - 10 = 1610, leaving a 10-unit gap.
            this.Left = SystemParameters.WorkArea.Right - this.ActualWidth - 10;

            // Top animates from the work-area bottom up by the window's height, so the window ends
            // flush with the bottom edge.
            double originPosition = SystemParameters.WorkArea.Bottom;

            var dubAni = new DoubleAnimation()
            {
                Duration = new Duration(TimeSpan.FromMilliseconds(800)),
                EasingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseOut },
                From = originPosition,
                To = originPosition - this.ActualHeight,
            };
            this.BeginAnimation(TopProperty, dubAni);

        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DragMove();
        }

        /// <summary>
        /// 关闭动画
        /// </summary>
        private void CloseAction_MouseLeftButtonDown()
        {
            LoggerHelper.DefaultLogger.Info("关闭弹框");

            double originPosition = SystemParameters.WorkArea.Bottom;
            var dubAni = new DoubleAnimation()
            {
                Duration = new Duration(TimeSpan.FromMilliseconds(800)),
                EasingFunction = new QuadraticEase() { EasingMode = EasingMode.EaseOut },
                From = originPosition - this.ActualHeight,
                To = originPosition,
            };
            // Completed is the only route to InviteRemoteWin_Closed, so callbacks fire after the
            // 800 ms slide-down, not at the click.
            dubAni.Completed += InviteRemoteWin_Closed;
            this.BeginAnimation(TopProperty, dubAni);
        }

        private void RefusedAction_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CloseAction_MouseLeftButtonDown();
        }

        private void CloseClick_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // cancelImage is the only control that records agreement before closing.
            _agreeConnect = true;
            CloseAction_MouseLeftButtonDown();
        }

        private void AllowedAction_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            CloseAction_MouseLeftButtonDown();
        }

        /// <summary>
        /// 长时间执行任务
        /// </summary>
        private void doTask()
        {
            // 180 one-second sleeps give a timeout of about three minutes; the token is checked
            // after each sleep, so a cancel takes up to a second to end the loop.
            for (int i = 0; i < 180; i++)
            {
                Thread.Sleep(1000);
                // Once InviteRemoteWin_Closed has disposed _cts, reading Token throws
                // ObjectDisposedException; catching it ends the task quietly.
                try
                {
                    if (_cts.Token.IsCancellationRequested)
                    {
                        Console.WriteLine("--用户操作了，结束任务");
                        LoggerHelper.DefaultLogger.Info("InviteRemoteDialog用户操作了，结束后台任务");
                        return;
                    }
                }
                catch (Exception)
                {
                    return;
                }
            }
            // BeginInvoke posts the slide-down to the UI thread without waiting, so the log line
            // below may be written before the window starts closing.
            this.Dispatcher.BeginInvoke(doTaskDo);
            LoggerHelper.DefaultLogger.Info("InviteRemoteDialog超时，结束后台任务");
        }

        private void doTaskDo()
        {
            CloseAction_MouseLeftButtonDown();
        }

        private void InviteRemoteWin_Closed(object sender, EventArgs e)
        {
            // A missing key or a null Action is skipped; the callback runs before the map is
            // cleared.
            if (HandleEvents.TryGetValue(_agreeConnect ? StringResources.dd(2132796200) : StringResources.dd(2132796219), out Action action))
            {
                action?.Invoke();
            }
            //--关闭
            try
            {
                //--清空事件列表
                HandleEvents.Clear();
                // Cancel comes before Dispose so the countdown sees the request, or hits the
                // disposed source, and stops within a second.
                if(_cts != null && !_cts.IsCancellationRequested)
                {
                    _cts?.Cancel();
                    _cts?.Dispose();
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.DefaultLogger.Error("InviteRemoteDialog关闭出错：" + ex.Message);
                Console.WriteLine(ex.Message);
            }
            finally { this.Close(); }


        }


    }
}
