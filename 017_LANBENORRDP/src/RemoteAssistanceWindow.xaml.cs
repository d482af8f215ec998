/*
 * Runs the remote-assistance window for both ends of a request. As initiator, the user submits the
 * peer's code; the window sends a help request, waits for a status push, and then either closes
 * with the view model's IsConnect set or shows a refusal, timeout or close message. As receiver, a
 * pushed help packet fills the shared RDPInfo codes and starts a pulsing effect on the buttons;
 * accepting closes the window with IsConnect set, while refusing or cancelling sends a status
 * reply on a background task. A one-second timer counts to 180, so a request left unanswered is
 * dropped after about three minutes. Answers arrive through one-shot push registrations keyed by
 * two Guids, and UI changes from timer ticks and pushes are queued through the Dispatcher.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.RDP;
using LANBENOR.Utility;
using System;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using System.Windows.Threading;

namespace LANBENOR.RDP
{
    /// <summary>
    /// RemoteAssistanceWindow.xaml
    /// </summary>
    public partial class RemoteAssistanceWindow : AIWindow
    {
        /// <summary>
        /// Taken from DataContext in Loaded. Every handler below assumes it has been set.
        /// </summary>
        private RemoteAssistanceViewModel _RemoteAssistanceVM;
        private RDPQuestService _RdpQuestService;
        /// <summary>
        /// Registration token for the initiator's one-shot wait for the peer's status answer.
        /// </summary>
        private Guid ConnectReg = Guid.NewGuid();
        /// <summary>
        /// Registration token for the receiver's one-shot wait for a cancel from the initiator.
        /// </summary>
        private Guid TsReg = Guid.NewGuid();
        DropShadowEffect _shadowEffect;

        /// <summary>
        /// Ticks once per second. When _Count reaches 180, the answer times out after about three
        /// minutes.
        /// </summary>
        private Timer _Timer = new Timer(1000);
        private int _Count;
        /// <summary>
        /// Set by Loseconnect and cleared by Reconnect. While it is set, refreshing the code and
        /// starting a connection do nothing.
        /// </summary>
        bool _IsReconnectting = false;
        /// <summary>
        /// RemoteAssistanceWindow
        /// </summary>
        public RemoteAssistanceWindow()
        {
            InitializeComponent();
            this.TitleHeight = 0; 
            // Removing each handler before adding it keeps exactly one subscription per event.
            this.Loaded -= RemoteAssistanceWindow_Loaded;
            this.Loaded += new RoutedEventHandler(RemoteAssistanceWindow_Loaded);
            this.Closed -= RemoteAssistanceWindow_Closed;
            this.Closed += new EventHandler(RemoteAssistanceWindow_Closed);
        }

        private void RemoteAssistanceWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Without the expected view model nothing is wired up, so the buttons and pushes stay
            // inactive.
            if ((this.DataContext as RemoteAssistanceViewModel) == null)
            {
                return;
            }
            
            this._RemoteAssistanceVM = this.DataContext as RemoteAssistanceViewModel;
            this._RemoteAssistanceVM.ConnectError = string.Empty;
            // The view model's commands forward to these two methods.
            this._RemoteAssistanceVM.ConnectExecute = new Action<string>(ConnectRDPExecute);
            this._RemoteAssistanceVM.RefreshCodeExecute = RefreshCodeExecute;

            this.HelpTextBlock.MouseLeftButtonDown += (t, s) => Process.Start(@"http://www.vendor.example/");
            // Loaded can run more than once, so each click handler is removed before it is added
            // to avoid duplicate calls.
            this.ConfirmImage.MouseLeftButtonDown -= BtnConnect_MouseLeftButtonDown;
            this.ConfirmImage.MouseLeftButtonDown += BtnConnect_MouseLeftButtonDown;
            this.RetryImage.MouseLeftButtonDown -= BtnClose_MouseLeftButtonDown;
            this.RetryImage.MouseLeftButtonDown += BtnClose_MouseLeftButtonDown;
            this.CancelImage.MouseLeftButtonDown -= BtnCancel_MouseLeftButtonDown;
            this.CancelImage.MouseLeftButtonDown += BtnCancel_MouseLeftButtonDown;
            // The agreement text depends on whether the configured tenant is the government
            // tenant.
            this.StatusRun.Text = string.Equals(CoreConfig.TenantId,
              ConstTenantID.GovernmentTenant) ? CommonStrings.RDP_Toast_ConnectAgreement_Government
              : CommonStrings.RDP_Toast_ConnectAgreement;
            // Must run before any show or hide of the effect, because both methods use the effect
            // created here.
            this.CreateBorderShadowAndVisual();
            // 注册ss协议请求
            RDPSocketFactory.Instance.RDPQuestSocket.RegisterOnPushed(RDPSocketFactory.Instance.RDPRequstToken,
                this.OnSSProtocol);

            // 定时器注册超时持续时间
            this._Timer.Elapsed -= SelectAgreementTimerElapsed;
            // The timer is only wired here. It starts when a request is sent or received.
            this._Timer.Elapsed += new ElapsedEventHandler(SelectAgreementTimerElapsed);
        }

        private void SelectAgreementTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a timer thread, which is why the UI changes below are queued to the
            // Dispatcher.
            this._Count++;
            // Example: with the count starting at 0, the 180th tick arrives after about 180
            // seconds and ends the wait.
            if (this._Count >= 180)
            {
                this._Timer?.Stop();
                this._Count = 0;
                // Drops the initiator's wait so that a late status answer is ignored.
                RDPSocketFactory.Instance.RDPQuestSocket.UnRegisterOnPushed(ConnectReg);
                this.Dispatcher.BeginInvoke(delegate ()
                {
                    this._RemoteAssistanceVM.IsConnect = false;
                    this._RemoteAssistanceVM.IsCalling = false;
                    this.HideShadowAndVisual();
                    // Only the sender sees the timeout message. On the receiving side the prompt
                    // just resets.
                    if (this._RemoteAssistanceVM.IsInitiator)
                    {
                        this._RemoteAssistanceVM.ConnectError = CommonStrings.RDP_TimeoutMsgText;
                    }
                    this._RemoteAssistanceVM.IsInitiator = false;
                });
                LoggerHelper.DefaultLogger.Info("【发起窗口】：超过180秒，自动取消对方同意协商协议。");
            }
        }

        private void RemoteAssistanceWindow_Closed(object sender, EventArgs e)
        {
            this.Loaded -= RemoteAssistanceWindow_Loaded;
            this.Closed -= RemoteAssistanceWindow_Closed;
            this.RetryImage.MouseLeftButtonDown -= BtnClose_MouseLeftButtonDown;
            this.ConfirmImage.MouseLeftButtonDown -= BtnConnect_MouseLeftButtonDown;
            this.CancelImage.MouseLeftButtonDown -= BtnCancel_MouseLeftButtonDown;
            // 定时器关闭
            this._Timer?.Stop();
            this._Timer.Elapsed -= SelectAgreementTimerElapsed;
            this._Timer?.Dispose();
            // 注销ss协议请求
            RDPSocketFactory.Instance.RDPQuestSocket.UnRegisterOnPushed(RDPSocketFactory.Instance.RDPRequstToken);
            this.HideShadowAndVisual();
            // Closing during a call informs the peer: the initiator reports TC_ProgressConnecting
            // and the receiver reports TS_ProgressConnecting, sent from a background task.
            // Accepting and a successful connect both clear IsCalling before Close, so those paths
            // skip this branch.
            if (this._RemoteAssistanceVM.IsCalling)
            {
                // 如果直接关闭窗口，需要同步服务端的状态，随时可以与服务端取得一致。
                RDPInfo.STATUS = this._RemoteAssistanceVM.IsInitiator ? RDPStatus.TC_ProgressConnecting : RDPStatus.TS_ProgressConnecting;
                Task.Factory.StartNew(RemoteAssistanceWindow_SycService);

                this._RemoteAssistanceVM.IsCalling = false;
                this._RemoteAssistanceVM.IsInitiator = false;
            }
        }

        /// <summary>
        /// 服务端收到ss协议时，接收一次CLIENTKEY,根据请求SERVERSTATU。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="resp"></param>
        private void OnSSProtocol(object sender, LANBENOR.Core.Response<LANBENOR.Core.Protocol.ProtocolTarsUniPacket> resp)
        {
            // Null packets and any function other than help are ignored.
            if (resp == null || resp.Data == null) { return; }
            if (!string.Equals(resp.Data.FuncName, RDPQuestFuncNameEnum.help.ToString()))
            {
                return;
            }
            
            // If a request is already active, a connection is already accepted, or the user has
            // not agreed, the incoming request is answered with a Busy status instead of a prompt.
            if (this._RemoteAssistanceVM.IsConnect || this._RemoteAssistanceVM.IsCalling
                || !this._RemoteAssistanceVM.AgreementState)
            {
                RDPInfo.STATUS = RDPStatus.Busy;
                this._RdpQuestService = this._RdpQuestService ?? new RDPQuestService();
                this._RdpQuestService.DoQuest(RDPQuestFuncNameEnum.status, 5000, 0);
                LoggerHelper.DefaultLogger.Info("【处理方】弹窗未成功可能是繁忙状态：" + RDPInfo.STATUS);
                return;
            }

            // Each shared value is replaced only when the packet carries its key; otherwise the
            // previous value stays.
            RDPInfo.CLIENTKEY = resp.Data.Context.ContainsKey(RDPInfo.CLIENTKEY_KEY)
                ? resp.Data.Context[RDPInfo.CLIENTKEY_KEY]
                : RDPInfo.CLIENTKEY;
            RDPInfo.SERVERCODE = resp.Data.Context.ContainsKey(RDPInfo.SERVERCODE_KEY)
                ? resp.Data.Context[RDPInfo.SERVERCODE_KEY]
                : RDPInfo.SERVERCODE;
            RDPInfo.CUSTOMERCODE = resp.Data.Context.ContainsKey(RDPInfo.CUSTOMERCODE_KEY)
                ? resp.Data.Context[RDPInfo.CUSTOMERCODE_KEY]
                : RDPInfo.CUSTOMERCODE;

            // The Msg entry describes the other side, so it goes to Customer when this side is the
            // server and to Server otherwise.
            if (this._RemoteAssistanceVM.IsServer)
            {
                this._RemoteAssistanceVM.Customer = resp.Data.Context[ConstString.Msg];
            }
            else
            {
                this._RemoteAssistanceVM.Server = resp.Data.Context[ConstString.Msg];
            }

            // UI state changes are queued to the Dispatcher, and the timeout count restarts at 0
            // for this prompt.
            this.Dispatcher.BeginInvoke(delegate ()
            {
                this._RemoteAssistanceVM.CustomerCode = RDPInfo.CUSTOMERCODE;
                this._RemoteAssistanceVM.ServerCode = RDPInfo.SERVERCODE;
                this._RemoteAssistanceVM.IsConnect = false;
                this._RemoteAssistanceVM.IsCalling = true;
                this._RemoteAssistanceVM.IsInitiator = false;
                this.ShowShadowAndVisual();
                this._Count = 0;
                this._Timer?.Start();
            });
            // Registered once the prompt is set up, so a later cancel from the initiator can close
            // it.
            RDPSocketFactory.Instance.RDPQuestSocket.RegisterOnPushed(TsReg, OnSyncServiceStatus);
        }

        /// <summary>
        /// 服务端再收到SERVERSTATUS.text【允许or拒绝】确定发起状态。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="resp"></param>
        private void OnSyncServiceStatus(object sender, LANBENOR.Core.Response<LANBENOR.Core.Protocol.ProtocolTarsUniPacket> resp)
        {
            // Unregistering first makes this a one-shot handler: only the first push after
            // registration is examined.
            RDPSocketFactory.Instance.RDPQuestSocket.UnRegisterOnPushed(TsReg);
            if (resp == null || resp.Data == null) { return; }

            if (string.Equals(resp.Data.FuncName, RDPQuestFuncNameEnum.status.ToString()))
            {
                var strStatus = resp.Data.Context.ContainsKey(ConstString.Status) ? resp.Data.Context[ConstString.Status] : string.Empty;
                // Only TC_ProgressConnecting, which the initiator sends when it cancels or closes
                // mid-call, dismisses the prompt. Any other status is dropped.
                if (!string.Equals(strStatus, RDPStatus.TC_ProgressConnecting))
                {
                    return;
                }
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, delegate ()
                {
                    this._RemoteAssistanceVM.IsConnect = false;
                    this._RemoteAssistanceVM.IsCalling = false;
                    this._RemoteAssistanceVM.IsInitiator = false;
                    this._Timer?.Stop();
                    this.HideShadowAndVisual();
                    this._RemoteAssistanceVM.ConnectError = CommonStrings.RDP_RefuseConnectMsgText;
                });
            }
        }

        /// <summary>
        /// 允许连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnConnect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // IsCalling is cleared before Close so that the Closed handler sends no status reply.
            RDPInfo.STATUS = RDPStatus.Connecting;
            this._RemoteAssistanceVM.IsConnect = true;
            this._RemoteAssistanceVM.IsCalling = false;
            this.Close();
        }

        /// <summary>
        /// 拒绝
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnClose_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A refusal resets the prompt but keeps the window open. It is reported as
            // TS_ProgressConnecting from a background task.
            this._RemoteAssistanceVM.IsConnect = false;
            this._RemoteAssistanceVM.IsCalling = false;
            this.HideShadowAndVisual();
            RDPInfo.STATUS = RDPStatus.TS_ProgressConnecting;
            Task.Factory.StartNew(RemoteAssistanceWindow_CloseService);
        }

        /// <summary>
        /// 结束远程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The initiator cancels by dropping the answer listener and the timer, then sends
            // TC_ProgressConnecting, which the other side's OnSyncServiceStatus treats as a
            // cancel.
            this._RemoteAssistanceVM.IsCalling = false;
            this._RemoteAssistanceVM.IsInitiator = false;
            this._RemoteAssistanceVM.IsConnect = false;
            this.HideShadowAndVisual();
            RDPSocketFactory.Instance.RDPQuestSocket.UnRegisterOnPushed(ConnectReg);
            this._Timer?.Stop();
            RDPInfo.STATUS = RDPStatus.TC_ProgressConnecting;
            Task.Factory.StartNew(RemoteAssistanceWindow_CancelService);
        }

        #region Private Method
        private  void CreateBorderShadowAndVisual()
        {
            // One effect instance is shared by all three images, so a single animation pulses them
            // together. Opacity starts at 0, which keeps the shadow hidden.
            this._shadowEffect = new DropShadowEffect
            {
                BlurRadius = 10,
                Direction = 270,
                Opacity = 0,
                ShadowDepth = 3,
                Color = Colors.Gray
            };
            this.ConfirmImage.Effect = this._shadowEffect;
            this.RetryImage.Effect = this._shadowEffect;
            this.CancelImage.Effect = this._shadowEffect;
        }

        private void ShowShadowAndVisual()
        {
            // Fades from 0 to 1 over 500 ms and back again, repeating forever, so each pulse takes
            // one second.
            var opacity = new DoubleAnimation
            {
                Duration = new Duration(TimeSpan.FromMilliseconds(500)),
                EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut },
                From = 0,
                To = 1,
                AutoReverse = true,
                RepeatBehavior = RepeatBehavior.Forever
            };
            this._shadowEffect.BeginAnimation(DropShadowEffect.OpacityProperty, opacity);
        }

        private void HideShadowAndVisual()
        {
            // Passing a null animation removes the running one, and opacity falls back to its base
            // value of 0.
            this._shadowEffect.BeginAnimation(DropShadowEffect.OpacityProperty, null);
        }

        private void RefreshCodeExecute()
        {
            // While a lost link is waiting for Reconnect, refresh requests are ignored.
            if (_IsReconnectting) {
                return;
            }
            // The start button stays disabled until the code request task finishes, then is
            // re-enabled on the UI thread.
            this.StartButton.IsEnabled = false;
            RDPInfo.USERNAME = this._RemoteAssistanceVM.UserInfo.sUserName;
            RDPInfo.AccountID = this._RemoteAssistanceVM.UserInfo.iAccountId.ToString();
            this._RdpQuestService = this._RdpQuestService ?? new RDPQuestService();
            var reqId = SocketSettings.RequestId;
            Task.Factory.StartNew(() => {
                // Role steps by 5 per refresh and wraps. Example: 59998 becomes 60003, which
                // exceeds 60000, so it resets to 5000.
                this._RemoteAssistanceVM.Role += 5;
                if (this._RemoteAssistanceVM.Role > 60000)
                {
                    this._RemoteAssistanceVM.Role = 5000;
                }
                this._RdpQuestService.DoQuest(RDPQuestFuncNameEnum.code, 5000);
                this.Dispatcher.BeginInvoke(delegate ()
                {
                    this.StartButton.IsEnabled = true;
                });
            });
        }

        private void ConnectRDPExecute(string strClientCode)
        {
            if (_IsReconnectting) {
                return;
            }
            // Marks this side as the initiator of an active call and starts the pulse. IsConnect
            // stays false until the peer agrees.
            this._RemoteAssistanceVM.ConnectError = string.Empty;
            this._RemoteAssistanceVM.IsCalling = true;
            this._RemoteAssistanceVM.IsInitiator = true;
            this._RemoteAssistanceVM.IsConnect = false;
            this.ShowShadowAndVisual();
            // The typed code belongs to the peer. A server side stores it as the customer code;
            // any other side stores it as the server code.
            if (this._RemoteAssistanceVM.IsServer)
            {
                RDPInfo.CUSTOMERCODE = strClientCode;
            }
            else
            {
                RDPInfo.SERVERCODE = strClientCode;
            }
            this._RemoteAssistanceVM.CustomerCode = RDPInfo.CUSTOMERCODE;
            this._RemoteAssistanceVM.ServerCode = RDPInfo.SERVERCODE;
            RDPInfo.USERNAME = this._RemoteAssistanceVM.UserInfo.sUserName;
            RDPInfo.AccountID = this._RemoteAssistanceVM.UserInfo.iAccountId.ToString();
            // The count restarts so the peer gets the full 180 seconds to answer.
            this._Count = 0;
            this._Timer?.Start();
            Task.Factory.StartNew(RemoteAssistanceWindow_InitiatorConnectService);
        }

        private void TB_Pin_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Marking the input as handled discards any typed text that fails RegExCode.
            e.Handled = !new Regex(ConstString.RegExCode).IsMatch(e.Text);
        }

        private void TB_Pin_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter applies the same checks as the Connect command before invoking the callback.
            if (e.Key == Key.Enter)
            {
                if (this._RemoteAssistanceVM.CanConnectExecute(this.CodeTextBox.Text))
                {
                    this._RemoteAssistanceVM.ConnectExecute?.Invoke(CodeTextBox.Text);
                }
            }
        }

        private void RemoteAssistanceWindow_InitiatorConnectService()
        {
            // The status listener is registered before the help request goes out, so a fast answer
            // is not missed.
            RDPSocketFactory.Instance.RDPQuestSocket.RegisterOnPushed(ConnectReg, OnTCServiceStatus);

            this._RdpQuestService = this._RdpQuestService ?? new RDPQuestService();
            this._RdpQuestService.DoQuest(RDPQuestFuncNameEnum.help, 5000, 0);
            LoggerHelper.DefaultLogger.Info("【发起方】编号：" + RDPInfo.CUSTOMERCODE
                + "被控方编号" + RDPInfo.SERVERCODE + "发起");
        }

        private void OnTCServiceStatus(object sender, LANBENOR.Core.Response<LANBENOR.Core.Protocol.ProtocolTarsUniPacket> resp)
        {
            // One-shot: only the first push after the request is handled.
            RDPSocketFactory.Instance.RDPQuestSocket.UnRegisterOnPushed(ConnectReg);
            if (resp == null || resp.Data == null) { return; }

            if (string.Equals(resp.Data.FuncName, RDPQuestFuncNameEnum.status.ToString()))
            {
                // Any status answer ends the timeout wait.
                this._Timer?.Stop();
                // A Connecting status means the peer accepted. The code keeps the status, the
                // client key when this side is the server, and the peer's text, then closes with
                // IsConnect set.
                if (string.Equals(resp.Data.Context[ConstString.Status], RDPStatus.Connecting))
                {
                    RDPInfo.STATUS = resp.Data.Context.ContainsKey(ConstString.Status) ? resp.Data.Context[ConstString.Status] : string.Empty;
                    if (this._RemoteAssistanceVM.IsServer)
                    {
                        RDPInfo.CLIENTKEY = resp.Data.Context.ContainsKey(RDPInfo.CLIENTKEY_KEY)
                            ? resp.Data.Context[RDPInfo.CLIENTKEY_KEY]
                            : RDPInfo.CLIENTKEY;
                        this._RemoteAssistanceVM.Customer = resp.Data.Context.ContainsKey(ConstString.Msg)
                            ? resp.Data.Context[ConstString.Msg]
                            : string.Empty;
                    }
                    else
                    {
                        this._RemoteAssistanceVM.Server = resp.Data.Context.ContainsKey(ConstString.Msg)
                            ? resp.Data.Context[ConstString.Msg]
                            : string.Empty;
                    }
                    // Dispatcher.Invoke runs the close on the UI thread and waits for it to
                    // finish.
                    base.Dispatcher.Invoke(InitiatorWindow_ConnectResult);
                }
                else
                {
                    base.Dispatcher.Invoke(() =>
                    {
                        this._RemoteAssistanceVM.IsCalling = false;
                        this._RemoteAssistanceVM.IsConnect = false;
                        this.HideShadowAndVisual();
                        // A Close status gets its own message; any other non-connecting status is
                        // shown as a refusal.
                        if (string.Equals(resp.Data.Context[ConstString.Status], RDPStatus.Close))
                        {
                            this._RemoteAssistanceVM.ConnectError = CommonStrings.RDP_CloseMsgText2;
                            return;
                        }
                        this._RemoteAssistanceVM.ConnectError = CommonStrings.RDP_RefuseConnectMsgText;
                    });
                }
            }
        }

        private void InitiatorWindow_ConnectResult()
        {
            // IsCalling is cleared before Close so the Closed handler sends no status reply.
            this._RemoteAssistanceVM.IsCalling = false;
            this._RemoteAssistanceVM.IsConnect = true;
            this.Close();
        }

        private void RemoteAssistanceWindow_CloseService()
        {
            // Sends the status the caller already stored in RDPInfo.STATUS, then logs it.
            this._RdpQuestService = this._RdpQuestService ?? new RDPQuestService();
            this._RdpQuestService.DoQuest(RDPQuestFuncNameEnum.status, 5000, 0);

            LoggerHelper.DefaultLogger.Info("【BtnClose_MouseLeftButtonDown】：" + RDPInfo.STATUS);
        }

        private void RemoteAssistanceWindow_CancelService()
        {
            // Sends the same kind of reply, carrying the TC_ProgressConnecting value set by the
            // cancel handler.
            this._RdpQuestService = this._RdpQuestService ?? new RDPQuestService();
            this._RdpQuestService.DoQuest(RDPQuestFuncNameEnum.status, 5000, 0);
            LoggerHelper.DefaultLogger.Info("【BtnCancel_MouseLeftButtonDown】：" + RDPInfo.STATUS);
        }

        private void RemoteAssistanceWindow_SycService()
        {
            // Carries the status that the Closed handler chose based on IsInitiator.
            this._RdpQuestService = this._RdpQuestService ?? new RDPQuestService();
            this._RdpQuestService.DoQuest(RDPQuestFuncNameEnum.status, 5000, 0);
            LoggerHelper.DefaultLogger.Info("【同步关闭方编号】：" + RDPInfo.STATUS);
        }

        /// <summary>
        /// 被动方重新连接断开的会话请求方
        /// </summary>
        /// <param name="rdpVM"></param>
        public void Reconnect(RemoteAssistanceViewModel rdpVM)
        {
            // Clearing the flag re-enables refresh and connect. The OnSSProtocol registration is
            // added again, and a new help request is queued at background priority.
            this._IsReconnectting = false;
            this._RemoteAssistanceVM.ConnectError = CommonStrings.RDP_ReconnectMsgText;
            this._RdpQuestService = new RDPQuestService();
            RDPSocketFactory.Instance.RDPQuestSocket.RegisterOnPushed(RDPSocketFactory.Instance.RDPRequstToken, OnSSProtocol);
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, delegate ()
            {
                this._RdpQuestService.DoQuest(RDPQuestFuncNameEnum.help, 5000);
                LoggerHelper.DefaultLogger.Info("【重连发起】");
            });
        }

        public void Loseconnect()
        {
            // Queued to the UI thread. Any active call is dropped, the lost-link message is shown,
            // and _IsReconnectting is set so refresh and connect are ignored until Reconnect runs.
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, delegate ()
            {
                if (this._RemoteAssistanceVM.IsCalling)
                {
                    this._RemoteAssistanceVM.IsConnect = false;
                    this._RemoteAssistanceVM.IsCalling = false;
                    this.HideShadowAndVisual();
                }

                this._RemoteAssistanceVM.ConnectError = CommonStrings.RDP_LoseLinkMsgText;
                this._IsReconnectting = true;
            });
        }
        #endregion
    }
}
