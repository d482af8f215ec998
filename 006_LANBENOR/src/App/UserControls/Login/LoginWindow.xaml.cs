/*
 * Runs the login window: a password or SMS-code login panel, a shared register/reset-password
 * panel, and QR-code and third-party dialog logins, with the actual login and registration work
 * done by the singleton LoginViewModel. The constructor restarts the startup stopwatch, builds the
 * XAML and hooks Loaded; Window_Loaded then attaches the view model and its events, wires buttons
 * found in control templates, registers for Messenger messages and logs the total startup time.
 * View-model events come back here as handlers that switch panels, show dialogs or post work to
 * the Dispatcher. The jumpType and msgCodeHide fields are the state shared between handlers, and
 * most remaining handlers only send a bury point through LoginBuryPointHelper.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using LANBENOR.Core;
using LANBENOR.Launcher;
using LANBENOR.Model;
using LANBENOR.App;
using LANBENOR.Utility;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using LANBENOR.Launcher.UserControls.Login;
using LANBENOR.Launcher.UserControls;
using LANBENOR.Utility.Common;
using LANBENOR.Utility.Helper;
using LANBENOR.Utility.HttpHelper;
using LANBENOR.Model.HttpModel;
using LANBENOR.ControlsLibrary;
using LANBENOR.Model.Enum;

namespace LANBENOR.App.UserControls.Login
{
    /// <summary>
    /// LoginWindow.xaml 的交互逻辑
    /// </summary>
    public partial class LoginWindow : AIWindow
    {
        #region Fileds

        /// <summary>
        /// 登录视图模型
        /// </summary>
        private LoginViewModel loginViewModel;
        /// <summary>
        /// 跳转类型
        /// </summary>
        private JumpType jumpType = JumpType.Default;
        /// <summary>
        /// 登录密码可见切换按钮
        /// </summary>
        private ToggleButton pswdVisiableBtn;
        /// <summary>
        /// 注册密码可见切换按钮
        /// </summary>
        private ToggleButton regeditPswdVisBtn;

        //整体启动时间统计定时器
        private Stopwatch allstopwatch = new Stopwatch();
        //启动时间统计定时器
        private Stopwatch stopwatch = new Stopwatch();

        //消息验证码隐藏标识
        private bool msgCodeHide = true;
        #endregion

        #region Constructors

        /// <summary>
        /// Receives the caller's stopwatch and restarts it, so the total logged in Window_Loaded
        /// covers construction through the Loaded event. Each setup step runs inside CalcTimeLogger
        /// so its duration is logged under the given label. Order matters: LoadWindowEvents
        /// subscribes to RegisterValidCodeButton and VerifyCodeButton, which exist only after
        /// InitializeComponent has built the XAML.
        /// </summary>
        public LoginWindow(Stopwatch allstopwatch)
        {
            // The caller's instance replaces the stopwatch created in the field initializer, so
            // the elapsed time is measured on the caller's object.
            this.allstopwatch = allstopwatch;

            this.allstopwatch.Restart();

            LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(CalcInitAction), "LoginWindow--初始化", false);

            LoggerHelper.DefaultLogger.CalcTimeLogger(() =>
            {
                this.InitializeComponent();
            }, "LoginWindow--加载xaml", false);

            LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(LoadWindowEvents), "LoginWindow--加载窗体事件", false);
        }
        #endregion
        #region Events

        /// <summary>
        /// Forwards the image-code check result of the registration panel to the view model. It is
        /// subscribed in the constructor but loginViewModel is assigned only on Loaded, so the null
        /// check skips results raised before that.
        /// </summary>
        private void  switch_QRCode(bool e)
        {
            if (loginViewModel != null)
                loginViewModel.Register_ValidCodeIsEnable = e;
        }
        /// <summary>
        /// Same pattern for the image-code button of the SMS login panel, which feeds
        /// ValidCodeIsVerify instead.
        /// </summary>
        private void switch_IsVerify(bool e)
        {
            if (loginViewModel != null)
                loginViewModel.ValidCodeIsVerify = e;
        }
        
        protected override void OnContentRendered(EventArgs e)
        {
            base.OnContentRendered(e);
        }

        /// <summary>
        /// Handles the "GotoMainWindow" Messenger message registered in LoginResetPcwd: Item1 is
        /// put into the account box and Item2 into the password box, remember-password is ticked,
        /// and a login is started as if the user had pressed the button.
        /// </summary>
        private  void GotoMainWindow(Tuple<string, string> e)
        {
            // The account text is written before the password because CmbPasswords_TextChanged
            // clears LoginPasswordBox whenever the account text changes; swapping these two lines
            // would submit an empty password.
            this.AccountComboBox.Text = e.Item1;
            this.LoginPasswordBox.Password = e.Item2;
            this.RememberCheckBox.IsChecked = true;


            // Moving focus to LoginButton takes it away from the input boxes, so bindings that
            // update on LostFocus push their values before LoginCommand runs.
            this.LoginButton.Focus();
            this.loginViewModel?.LoginCommand.Execute(null);
        }

        /// <summary>
        /// Initialisation that needs the visual tree and template parts, run when the window is
        /// loaded. LoadViewModel must come first: InitLoginMessage_Password reads loginViewModel,
        /// and the event handlers wired later dereference it. AddSwichForPswVisible and
        /// InitCloseButton search control templates, which are only applied once the window has
        /// gone through layout.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(LoadViewModel), "LoginWindow--加载viewmodel", false);
            LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(LoadRegisterUrl), "LoadRegisterUrl--加载注册平台", false);
            LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(CalcRegisterAction), "LoadRegisterUrl--加载注册平台", false);
            LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(LoginResetPcwd), "LoginResetPcwd--监听消息", false);
            LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(InitLoginMessage_Password), "InitLoginMessage_Password--初始化密码登录区域信息", false);
            LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(AddSwichForPswVisible), "AddSwichForPswVisible--添加密码文本框的切换控件", false);
            LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(InitCloseButton), "InitCloseButton--初始化关闭按钮", false);
            LoggerHelper.DefaultLogger.CalcTimeLogger(new Action(CalcLoginAction), "LoginWindow--登录初始化", false);

            // Any environment other than "release" shows the status text from ServerConfigHandler;
            // in "release" the status line is collapsed.
            if (CoreConfig.ServerEnvironment != "release")
            {
                StatusText.Text = Singleton<ServerConfigHandler>.Instance.StatusInfo;
                StatusText.Visibility = Visibility.Visible;
            }
            else
            {
                StatusText.Visibility = Visibility.Collapsed;
            }

            //登录窗口的总体启动时间
            allstopwatch.Stop();
            // Elapsed milliseconds here run from the Restart in the constructor to the end of
            // Window_Loaded.
            LoggerHelper.DefaultLogger.Debug($"########加载登录窗口的总体启动时间：{ allstopwatch.ElapsedMilliseconds}########");
        }

        //清空登录密码
        private void LoginViewModel_ClearXamlPasswordEvent()
        {
            this.LoginPasswordBox.Password = String.Empty;
        }



        //登录错误回调
        private void LoginErrorEvent(Tuple<LoginStatusEnum, Exception> e)
        {
            // The view model may raise LoginStatusEvent from a non-UI thread, so the handling is
            // queued on the Dispatcher, where touching controls and showing dialogs is allowed.
            // BeginInvoke does not wait, so the handler returns before the dialog appears.
            this.Dispatcher.BeginInvoke(
            new Action<Tuple<LoginStatusEnum, Exception>>(
                ex =>
                {
                    // Hides the busy mask first so that every error path, including the one
                    // without a dialog, leaves the window usable again.
                    this.loginViewModel.MaskPanelVisibility = Visibility.Collapsed;
                    if (ex.Item2 is HttpCallException)
                    {
                        HttpCallException HttpExe = ex.Item2 as HttpCallException;
                        // A wrong password does not show a message; instead the find-password page
                        // of the person centre is requested with the account context appended to
                        // its query string.
                        if (HttpExe.ErrorCode == (int)Author2StatusEnum.PasswordWrongError)
                        {
                            // Built as a series of "key=value&" pairs; with MailCert_Ticket "T1"
                            // and CoreConfig.UserName "u1" it becomes
                            // "MailToken=T1&autoLoadUserName=u1&", and the cloud-platform settings
                            // string from the view model follows it after "findPwd?". A blank
                            // ticket or an empty user name simply leaves its pair out.
                            string tokenInfo = "";

                            if (!string.IsNullOrWhiteSpace(loginViewModel.MailCert_Ticket))
                            {
                                tokenInfo = "MailToken=" + loginViewModel.MailCert_Ticket + "&";
                            }
                            
                            if (CoreConfig.UserName != "")
                                tokenInfo += "autoLoadUserName=" + CoreConfig.UserName + "&";
                            LANBENOR.Utility.Helper.HttpClientHelper httpClientHelper = new Utility.Helper.HttpClientHelper();
                            // The request is started without being awaited; FireAndForgetSafeAsync
                            // lets the task run on while this handler finishes.
                            httpClientHelper.SendRequestAsync($"{UrlReplaceHelper.TenantDomain(CoreConfig.AccountSystemHost.PersonCentreBaseUrl)}findPwd?{tokenInfo}{loginViewModel.GetCloudPlatformSettingsStrWithFormat()}", 1).FireAndForgetSafeAsync();
                        }
                        else if (HttpExe.ErrorCode == (int)Author2StatusEnum.PasswordFormateError || HttpExe.ErrorCode == (int)Author2StatusEnum.AccountEmptyError ||
                                 HttpExe.ErrorCode == (int)Author2StatusEnum.GetPasswordFormateError || HttpExe.ErrorCode == (int)Author2StatusEnum.PassworAccountLockError)
                        {
                            // For these four status codes the dialog shows DetailInfoCode; any
                            // other HttpCallException shows its Message, and non-HTTP exceptions
                            // fall through to the last branch.
                            MessageLightDialog.ShowError(HttpExe.DetailInfoCode, "发生了未知错误");
                        }
                        else
                        {
                            MessageLightDialog.ShowError(HttpExe.Message, "发生了未知错误");
                        }
                    }
                    else
                    {
                        MessageLightDialog.ShowError(ex.Item2.Message, "发生了未知错误");
                    }
                }), e);
        }


        //注册成功回调
        private void LoginRegistedEvent()
        {
            // Registration succeeded: posts ButtonBack_Click to the Dispatcher so the switch back
            // to the login panel happens on the UI thread.
            this.Dispatcher.BeginInvoke(new Action(ButtonBack_Click), null);
        }


        /// <summary>
        /// 注册错误回调
        /// </summary>
        /// <param name="e"></param>
        private void LoginViewModel_RegistedErrorEvent(string e)
        {
            // The string from the view model is used directly as the bury-point id. It is sent
            // only while the register or reset-password panel is the active jump target; with
            // JumpType.Default nothing is sent.
            if (jumpType == JumpType.Register)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint(e, BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
            else if (jumpType == JumpType.ResetPassword)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint(e, BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);

            }

            // In every case the image code of the registration panel is regenerated, so the user
            // must solve a fresh one before retrying.
            this.RegisterValidCodeButton.SetValidCode();
        }


        //密码改变后，将值默认传递
        private void pb_Password_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // PasswordBox.Password is not a dependency property and cannot be data-bound, so each
            // change is copied into the view model here.
            loginViewModel.UserPassword = LoginPasswordBox.Password;
        }

        //根据跳转类型做相应的操作
        private void ErrorJumpEvent(JumpType jumpTypes)
        {
            // Stored before the switch so later bury-point handlers know which panel is active;
            // note that returning to the login panel does not reset this field.
            jumpType = jumpTypes;

            // Register and ResetPassword share RegisterPanel and differ only in the title text and
            // in IsRegister, which tells the view model which operation to perform; Default
            // changes nothing but the stored jumpType.
            switch (jumpTypes)
            {
                case JumpType.Default:
                    break;
                case JumpType.Register:
                    LoginPanel.Visibility = Visibility.Collapsed;
                    RegisterPanel.Visibility = Visibility.Visible;
                    // TitleHeight 0 hides the window title row while the register panel is shown;
                    // ResetPasswordLabel_MouseLeftButtonDown and ButtonBack_Click set it back to
                    // 30.
                    this.TitleHeight = 0;
                    this.RegisterValidCodeButton.SetValidCode();
                    this.TitleText.Text = "注册新账号";
                    Keyboard.Focus(RegisterUserTextBox);
                    if (loginViewModel != null)
                        this.loginViewModel.IsRegister = true;
                    // Clears the previous code, user name and password so nothing typed for one
                    // operation leaks into the other.
                    CleanCodeText();
                    break;
                case JumpType.ResetPassword:
                    LoginPanel.Visibility = Visibility.Collapsed;
                    RegisterPanel.Visibility = Visibility.Visible;
                    this.TitleHeight = 0;
                    this.RegisterValidCodeButton.SetValidCode();
                    this.TitleText.Text = "找回密码";
                    Keyboard.Focus(RegisterUserTextBox);
                    if (loginViewModel != null)
                        this.loginViewModel.IsRegister = false;
                    CleanCodeText();
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Opens the register panel from a link click, doing the same as the Register case of
        /// ErrorJumpEvent plus a bury point. GotoRegisterPage also calls it with null arguments,
        /// which is fine because neither argument is read.
        /// </summary>
        private void btn_AutoBack_toRegister_Click(object sender, MouseButtonEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("346", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);

            LoginPanel.Visibility = Visibility.Collapsed;
            RegisterPanel.Visibility = Visibility.Visible;
            this.TitleHeight = 0;
            this.RegisterValidCodeButton.SetValidCode();
            this.TitleText.Text = "注册新账号";
            // Setting jumpType here, rather than through ErrorJumpEvent, means the panel-specific
            // bury points that follow use the register ids.
            jumpType = JumpType.Register;
            Keyboard.Focus(RegisterUserTextBox);
            if (loginViewModel != null)
                this.loginViewModel.IsRegister = true;
            CleanCodeText();
        }

        /// <summary>
        /// Same panel switch as btn_AutoBack_toRegister_Click but for password recovery: IsRegister
        /// is set to false and the title changes.
        /// </summary>
        private void lbl_ResetPsd_Click(object sender, MouseButtonEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("329", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);

            jumpType = JumpType.ResetPassword;

            LoginPanel.Visibility = Visibility.Collapsed;
            RegisterPanel.Visibility = Visibility.Visible;
            this.TitleHeight = 0;
            this.RegisterValidCodeButton.SetValidCode();
            this.TitleText.Text = "找回密码";
            Keyboard.Focus(RegisterUserTextBox);
            if (loginViewModel != null) 
                this.loginViewModel.IsRegister = false;
            CleanCodeText();
        }

        /// <summary>
        /// Resets the register/reset-password inputs in both the controls and the view model. It
        /// dereferences loginViewModel without a null check, so it relies on LoadViewModel having
        /// run before any panel switch.
        /// </summary>
        private void CleanCodeText()
        {
            this.RegisterVerifyInput.Text = string.Empty;
            this.loginViewModel.VerifyCode_Register = string.Empty;
            this.loginViewModel.UserName_Register = string.Empty;
            this.RegisterPasswordBox.Password = string.Empty;
        }

        /// <summary>
        /// Shows the QR-code dialog modally, offset 25 pixels right and down from this window.
        /// ShowDialog returns a nullable bool, so comparing with true skips both false and null
        /// results.
        /// </summary>
        private void btn_scanLogin_Click(object sender, RoutedEventArgs e)
        {
            var dialogResult = true;
            //体验扫码登录埋点
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("196", BuryPoint_EventType.Login, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);

            var qrCodeWindow = new QRCodeWindow();
            qrCodeWindow.Top = this.Top + 25;
            qrCodeWindow.Left = this.Left + 25;
            if (qrCodeWindow.ShowDialog() == dialogResult)
            {
                // The mask goes up before the login call; LoginErrorEvent is one of the places
                // that lowers it again.
                this.loginViewModel.MaskPanelVisibility = Visibility.Visible;


                this.loginViewModel.AccountTicket = qrCodeWindow.AccountTicket;
                this.loginViewModel.AcountId = qrCodeWindow.AcountId;
                // A ticket login carries no account name or password, so both are cleared and
                // remember/auto login are switched off, which keeps the QR login from being saved
                // as credentials.
                this.loginViewModel.UserName = string.Empty;
                this.LoginPasswordBox.Password = string.Empty;
                this.loginViewModel.RememberPassword = false;
                this.loginViewModel.AutoLogin = false;
                this.loginViewModel.Login(LoginType.Ticket);
            }
        }

        /// <summary>
        /// Third-party login through WechatWindow, which needs the embedded browser runtime from
        /// CefHandler. If the runtime is not ready the user is asked whether to load it; declining
        /// still leads to the second check below.
        /// </summary>
        private void btn_WechatLogin_Click(object sender, RoutedEventArgs e)
        {

            var dialogResult = true;
            //微信登录埋点
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("195", BuryPoint_EventType.Login, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);

            if (Singleton<CefHandler>.Instance.CheckCefReady()==false)
            {
                if (MessageLightDialog.Show(Properties.Resources.InitCefLoginTip, Properties.Resources.MessageLigtDialogTitle, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Singleton<CefHandler>.Instance.LoadCefAsync();
                }
                 
            }
           
            // The second check decides: if the runtime is still not ready at this point the user
            // gets a notice and no dialog opens, so the user has to click again once loading has
            // finished.
            if (Singleton<CefHandler>.Instance.CheckCefReady()==false)
            {
                MessageLightDialog.Show(Properties.Resources.NoLoginPrompt, Properties.Resources.InfoTitle);
                return;
            }
            var wechatWindow = new WechatWindow();
            wechatWindow.Top = this.Top + 25;
            wechatWindow.Left = this.Left + 25;
            // On success the dialog's code model and nickname become the login data; the password
            // box gets a placeholder text from the resources so it isn't left empty, and
            // remembering is switched off.
            if (wechatWindow.ShowDialog() == dialogResult)
            {
                this.loginViewModel.MaskPanelVisibility = Visibility.Visible;
                this.loginViewModel.loginType = E_LOGIN_TYPE.wechat;
                this.loginViewModel.ThreeDataModel = wechatWindow.CodeMdl;
                this.loginViewModel.UserName=wechatWindow.CodeMdl.data.nickname;
                this.LoginPasswordBox.Password = Properties.Resources.thiredLoginPlaceholder;
                this.loginViewModel.RememberPassword = false;
                this.loginViewModel.AutoLogin = false;
                this.loginViewModel.BuryLoginType = 4;
                this.loginViewModel.Login(LoginType.CodeLast);



            }
        }

        private void PlaceholderButton_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Same flow as btn_WechatLogin_Click using TentcentWindow, with its own bury point,
        /// failure text and BuryLoginType value.
        /// </summary>
        private void btn_tenxun_Click(object sender, RoutedEventArgs e)
        {
            var dialogResult = true;
            //三方登录埋点
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("478", BuryPoint_EventType.Login, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);


            if (Singleton<CefHandler>.Instance.CheckCefReady() == false)
            {
                if (MessageLightDialog.Show(Properties.Resources.InitCefLoginTip, Properties.Resources.MessageLigtDialogTitle, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    Singleton<CefHandler>.Instance.LoadCefAsync();
                }

            }

            if (Singleton<CefHandler>.Instance.CheckCefReady() == false)
            {
                MessageLightDialog.Show(Properties.Resources.ReadyCefFailed, Properties.Resources.InfoTitle);
                return;
            }
            var tencentWindow = new TentcentWindow();
            tencentWindow.Top = this.Top + 25;
            tencentWindow.Left = this.Left + 25;
            if (tencentWindow.ShowDialog() == dialogResult)
            {
                this.loginViewModel.MaskPanelVisibility = Visibility.Visible;
                this.loginViewModel.ThreeDataModel = tencentWindow.CodeMdl;
                this.loginViewModel.loginType = E_LOGIN_TYPE.tencent;
                this.loginViewModel.UserName = tencentWindow.CodeMdl.data.nickname;
                this.LoginPasswordBox.Password = Properties.Resources.thiredLoginPlaceholder;
                this.loginViewModel.RememberPassword = false;
                this.loginViewModel.AutoLogin = false;
                this.loginViewModel.BuryLoginType = 5;
                this.loginViewModel.Login(LoginType.CodeLast);
                // After a successful dialog the dialog's embedded browser is closed, but only when
                // it exists and has finished initialising; the local reference is then dropped.
                if (tencentWindow.browser != null)
                {
                    if (tencentWindow.browser.IsBrowserInitialized)
                        tencentWindow.browser?.GetBrowser()?.CloseBrowser(false);
                }
                tencentWindow = null;
            }
            else
            {
                // A cancelled dialog shows an error only when its isOpen flag is set; otherwise
                // the cancel is silent.
                if (tencentWindow.isOpen)
                {
                    MessageLightDialog.ShowError(Properties.Resources.thiredLoginView, "错误");
                }
                
            }
        }

        /// <summary>
        /// This link opens the QR-code dialog by reusing the scan button's handler, so it sends the
        /// same bury point and follows the same login path.
        /// </summary>
        private void TencentLoginLink_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            btn_scanLogin_Click(null, null);
        }

        /// <summary>
        /// Every change of the account text clears the password box and lets the view model load
        /// data for the new account; this is why GotoMainWindow sets the password only after the
        /// account.
        /// </summary>
        private void CmbPasswords_TextChanged(object sender, TextChangedEventArgs e)
        {
            LoginPasswordBox.Clear();
            loginViewModel?.ChangeUser(AccountComboBox.Text);
        }
        private void CmbPasswords_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems?.Count > 0)
            {
                var selectedItem = e.AddedItems[0].ToString();
                // A selection is acted on only when the combo text is exactly 11 characters long;
                // for any other length the password is left as it is and ChangeUser is not called.
                if (AccountComboBox.Text.Length == 11)
                {
                    LoginPasswordBox.Clear();
                    loginViewModel?.ChangeUser(selectedItem);
                }
            }
        }

        /// <summary>
        /// 点击配置信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigLabel_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Opens the server configuration dialog modally; this window waits until it is closed.
            var window = new ServerConfigWindow();
            window.ShowDialog();
        }

        /// <summary>
        /// 点击密码登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabItem_Password_GotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting the password tab hides the SMS fields and the image-code panel and sets
            // the login type to cert; the bury point is sent even if the view model is not loaded
            // yet.
            if (loginViewModel != null)
            {
                loginViewModel.PswdLoginVisibility = Visibility.Visible;
                loginViewModel.MsgLoginVisibility = Visibility.Collapsed;
                loginViewModel.loginType = E_LOGIN_TYPE.cert;
                VerifyCodePanel.Visibility = Visibility.Collapsed;
            }

            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("201", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        /// <summary>
        /// 点击短信登录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabItem_Message_GotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting the SMS tab shows the SMS fields and sets the login type to msg; the bury
            // point here is sent only when the view model is loaded.
            if (loginViewModel != null)
            {
                loginViewModel.PswdLoginVisibility = Visibility.Collapsed;
                loginViewModel.MsgLoginVisibility = Visibility.Visible;

                loginViewModel.loginType = E_LOGIN_TYPE.msg;
                // After three or more SMS codes have been sent, the image-code panel is shown
                // again with a fresh code. Example: MsgSendTimes 3, switch to password tab (panel
                // hidden), back to SMS tab, panel reappears.
                if(this.loginViewModel.MsgSendTimes >= 3)
                {
                    this.VerifyCodePanel.Visibility = Visibility.Visible;
                    this.VerifyCodeButton.SetValidCode();
                    // msgCodeHide is shared with MsgCodeButton_MessageSended; whichever handler
                    // first shows the panel creates the binding, so it is attached only once.
                    if (msgCodeHide)
                    {
                        msgCodeHide = false;
                        // From then on the send-code button's IsEnabled follows the view model's
                        // MsgEdit property one way, no longer its own state alone.
                        Binding bindingMsg = new Binding("MsgEdit");
                        bindingMsg.Source = this.loginViewModel;
                        bindingMsg.Mode = BindingMode.OneWay;
                        bindingMsg.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                        this.SendMsgCodeButton.SetBinding(MsgCodeButton.IsEnabledProperty, bindingMsg);
                    }                    
                }
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("202", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
        }

        /// <summary>
        /// 返回登录页面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResetPasswordLabel_MouseLeftButtonDown(object sender, RoutedEventArgs e)
        {
            // Returns from the register or reset-password panel to the login panel, sending the
            // bury point that matches jumpType; with Default only the panel switch happens.
            if (jumpType == JumpType.Register)//注册页面
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("203", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }            
            else if (jumpType == JumpType.ResetPassword)//重置密码页面
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("554", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }

            LoginPanel.Visibility = Visibility.Visible;
            RegisterPanel.Visibility = Visibility.Collapsed;
            // Restores the title row hidden by the panel switch and puts focus back on the account
            // box.
            this.TitleHeight = 30;
            Keyboard.Focus(AccountComboBox);
            if (loginViewModel != null)
                this.loginViewModel.IsRegister = false;
        }

        /// <summary>
        /// 注册界面的密码文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_Password_Register_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // The pattern match keeps the handler from failing if it is attached to anything other
            // than a PasswordBox.
            if (sender is PasswordBox pb)
            {
                //同时要将密码传递到viewModel
                loginViewModel.UserPassword_Register = pb.Password;
            }
        }
        /// <summary>
        /// 消息验证码发送后回调。发送3次后要显示图片验证码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MsgCodeButton_MessageSended(object sender, EventArgs e)
        {
            // Counts codes sent during the lifetime of the singleton view model. Example: the
            // third send moves the count from 2 to 3, shows the image-code panel, refreshes its
            // code and binds the send button; later sends only record bury point 523.
            loginViewModel.MsgSendTimes += 1;
            if (loginViewModel.MsgSendTimes >= 3)
            {
                // If the panel was already shown once (by this handler or by
                // tabItem_Message_GotFocus), it is neither shown again nor refreshed here.
                if (msgCodeHide)
                {
                    this.VerifyCodePanel.Visibility = Visibility.Visible;
                    this.VerifyCodeButton.SetValidCode();
                    msgCodeHide = false;
                    Binding bindingMsg = new Binding("MsgEdit");
                    bindingMsg.Source = this.loginViewModel;
                    bindingMsg.Mode = BindingMode.OneWay;
                    bindingMsg.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    this.SendMsgCodeButton.SetBinding(MsgCodeButton.IsEnabledProperty, bindingMsg);
                }
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("523", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
            else
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("431", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
        }

        /// <summary>
        /// 发送验证码请求状态回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MsgCodeButton_MsgStatusChanged(object sender, FunctionEventArgs<HttpBaseResponse> e)
        {
            // Status code 18211 opens a modal LoginErrorWindow set up with the server's message
            // and code; every other code is shown as a plain error dialog with the server message.
            if (e.Info.code == 18211)
            {
                LoginErrorWindow loginErrorWindow = new LoginErrorWindow();
                loginErrorWindow.SetType(e.Info.msg, e.Info.code);
                loginErrorWindow.ShowDialog();
                return;
            }
            else
            {
                MessageLightDialog.ShowError(e.Info.msg, "错误");
            }
        }

        /// <summary>
        /// 发送验证码请求回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MsgCodeButton_Request(object sender, EventArgs e)
        {
            // Records which panel requested the code and marks in the view model that a
            // registration code was sent; the bury point depends on jumpType, the flag does not.
            if (jumpType == JumpType.Register)//注册页面
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("204", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
            else if (jumpType == JumpType.ResetPassword)//重置密码页面
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("205", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }

            if (loginViewModel != null)
            {
                loginViewModel.IsRegisterMsgSended = true;
            }
        }


        /// <summary>
        /// The only status acted on is AccountNoRegistError, which opens the register panel; other
        /// statuses are ignored.
        /// </summary>
        public void GotoRegisterPage(Author2StatusEnum authorStatus)
        {
            switch (authorStatus)
            {
                case Author2StatusEnum.AccountNoRegistError:

                        // InvokeAsync at Loaded priority queues the switch behind higher-priority
                        // layout and render work, so it runs after pending layout has finished.
                        this.Dispatcher.InvokeAsync(new Action(() =>
                        {
                            btn_AutoBack_toRegister_Click(null, null);

                        }), DispatcherPriority.Loaded);                       
                    break;
            }
        }

        #endregion


        #region MeThods
        /// <summary>
        /// 初始化登录窗体的viewModel
        /// </summary>
        private void LoadViewModel()
        {
            // Removing each handler before adding it keeps this window from being subscribed twice
            // to the long-lived singleton if this method runs again for the same window; duplicate
            // subscriptions would show each error twice.
            this.loginViewModel = Singleton<LoginViewModel>.Instance;
            this.loginViewModel.LoginStatusEvent -= LoginErrorEvent;
            this.loginViewModel.RegistedEvent -= LoginRegistedEvent;
            this.loginViewModel.RegistedErrorEvent -= LoginViewModel_RegistedErrorEvent;
            this.loginViewModel.ErrorJumped -= ErrorJumpEvent;
            this.loginViewModel.ClearXamlPasswordEvent -= LoginViewModel_ClearXamlPasswordEvent;
            this.loginViewModel.LoginBuryPointAction -= LoginViewModel_LoginBuryPointAction;

            this.loginViewModel.LoginStatusEvent += LoginErrorEvent;
            this.loginViewModel.RegistedEvent += LoginRegistedEvent;
            this.loginViewModel.RegistedErrorEvent += LoginViewModel_RegistedErrorEvent;
            this.loginViewModel.ErrorJumped += ErrorJumpEvent;
            this.loginViewModel.ClearXamlPasswordEvent += LoginViewModel_ClearXamlPasswordEvent;//清空密码事件
            this.loginViewModel.LoginBuryPointAction += LoginViewModel_LoginBuryPointAction;

            // Bindings in the XAML resolve against the view model only from this point, which is
            // after InitializeComponent and on Loaded.
            this.DataContext = this.loginViewModel;

        }

        /// <summary>
        /// 加载窗口的事件
        /// </summary>
        private void LoadWindowEvents()
        {
            // Window_Loaded is attached here, so it runs once the window has gone through layout.
            this.Loaded += Window_Loaded;

            //验证图片发生变化
            this.RegisterValidCodeButton.IsCheckSucceedChanged -= switch_QRCode;
            // The same remove-then-add pattern keeps exactly one subscription for each image-code
            // button.
            this.RegisterValidCodeButton.IsCheckSucceedChanged += switch_QRCode;
            this.VerifyCodeButton.IsCheckSucceedChanged -= switch_IsVerify;
            this.VerifyCodeButton.IsCheckSucceedChanged += switch_IsVerify;

        }

        /// <summary>
        /// 加载注册平台url
        /// </summary>
        private void LoadRegisterUrl()
        {


            // Only tenant "21" gets this layout: DomesticPanel is collapsed, TencentLoginLink is
            // shown and RegisterLink is shifted 20 pixels right. Other tenants keep the XAML
            // defaults.
            if (string.Equals(CoreConfig.TenantId, "21"))//特定租户显示“首次登录”
            {
                DomesticPanel.Visibility = Visibility.Collapsed;
                TencentLoginLink.Visibility = Visibility.Visible;
                RegisterLink.Margin = new Thickness(20, 0, 0, 0);
            }
        }
        /// <summary>
        /// 监听消息
        /// </summary>
        private void LoginResetPcwd()
        {
            // Any sender that posts a Tuple<string, string> with the token "GotoMainWindow" makes
            // this window fill in the credentials and log in through GotoMainWindow.
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<Tuple<string, string>>(this, "GotoMainWindow", GotoMainWindow);
        }

        /// <summary>
        /// 初始化密码登录区域的信息
        /// </summary>
        private void InitLoginMessage_Password()
        {
            // Fills the password box only when the view model says the password is remembered;
            // otherwise it is explicitly emptied.
            this.LoginPasswordBox.Password = this.loginViewModel.RememberPassword ? this.loginViewModel.UserPassword : string.Empty;
        }
        /// <summary>
        /// 添加密码文本框的切换控件
        /// </summary>
        private void AddSwichForPswVisible()
        {
            //获取模板按钮
            pswdVisiableBtn = VisualTreeOper.GetChildObjects<ToggleButton>(LoginPasswordBox, "PART_EyeButton")[0];
            // The eye buttons are template parts of the two password boxes; GetChildObjects
            // returns a list and indexing [0] throws if the template has not been applied or has
            // no "PART_EyeButton", which is why this runs on Loaded.
            pswdVisiableBtn.Click += new RoutedEventHandler(passworVisibleBtn_click);

            regeditPswdVisBtn = VisualTreeOper.GetChildObjects<ToggleButton>(RegisterPasswordBox, "PART_EyeButton")[0];
            regeditPswdVisBtn.Click += new RoutedEventHandler(btn_regPswdVisible_Click);

            // RegisterPanel is collapsed only after the lookup above; a collapsed element is not
            // measured, so its password box would not yet have its template applied.
            RegisterPanel.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// 初始化关闭按钮
        /// </summary>
        private void InitCloseButton()
        {
            // Looks up the "closebtn" button in the window's template. Subscribing to the
            // tunnelling Preview event lets the bury point be sent before the button's own click
            // handling runs.
            VisualTreeOper.GetChildObjects<IconButton>(this, "closebtn")[0].PreviewMouseLeftButtonDown += new MouseButtonEventHandler(closebtn_PreviewMouseLeftButtonDown); ;
        }

        private void closebtn_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("333", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        /// <summary>
        /// 回到登录页面
        /// </summary>
        private void ButtonBack_Click()
        {
            // Shared by the registration-success callback: shows the login panel, restores the
            // title row and clears and focuses the password so the user can enter the new
            // password. jumpType and IsRegister are left unchanged.
            this.LoginPanel.Visibility = Visibility.Visible;
            this.RegisterPanel.Visibility = Visibility.Collapsed;

            this.TitleHeight = 30;


            this.LoginPasswordBox.Password = string.Empty;
            Keyboard.Focus(this.LoginPasswordBox);
        }


        #region 埋点统计
        /// <summary>
        /// Each handler in this region sends one of two bury-point ids depending on whether the
        /// shared panel is in register or reset-password mode; with JumpType.Default nothing is
        /// sent.
        /// </summary>
        private void TxtUserName_register_GotFocus(object sender, RoutedEventArgs e)
        {
            if (jumpType == JumpType.Register)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("206", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
            else if (jumpType == JumpType.ResetPassword)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("208", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
        }

        private void TbPsd_register_GotFocus(object sender, RoutedEventArgs e)
        {
            if (jumpType == JumpType.Register)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("207", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
            else if (jumpType == JumpType.ResetPassword)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("209", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
        }

        private void TbVerifyCode_GotFocus(object sender, RoutedEventArgs e)
        {
            if (jumpType == JumpType.Register)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("210", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
            else if (jumpType == JumpType.ResetPassword)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("211", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
        }

        private void ValidCode_register_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (jumpType == JumpType.Register)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("212", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
            else if (jumpType == JumpType.ResetPassword)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("213", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
        } 
        #endregion
        #endregion

        private void chk_Password_Checked(object sender, RoutedEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("214", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        private void chk_Password_Unchecked(object sender, RoutedEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("215", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        private void chkAutomatic_Checked(object sender, RoutedEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("225", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        private void chkAutomatic_Unchecked(object sender, RoutedEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("226", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        private void chkAgreement_Checked(object sender, RoutedEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("227", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        private void chkAgreement_Unchecked(object sender, RoutedEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("228", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        private void CmbPasswords_DropDownOpened(object sender, EventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("480", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        /// <summary>
        /// The id depends on which login radio button is checked; if neither is checked, nothing is
        /// sent.
        /// </summary>
        private void cmbPasswords_GotFocus(object sender, RoutedEventArgs e)
        {
            if (PasswordLoginRadio.IsChecked == true)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("233", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
            else if (MessageLoginRadio.IsChecked == true)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("434", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
        }



        private void xampw_Password_GotFocus(object sender, RoutedEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("234", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        private void VerifyCodeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("478", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        /// <summary>
        /// Sends one of four ids: the toggle state (shown or hidden) times the panel mode. A null
        /// IsChecked (indeterminate) or JumpType.Default sends nothing.
        /// </summary>
        private void btn_regPswdVisible_Click(object sender, RoutedEventArgs e)
        {
            if (sender is ToggleButton toggleButton && toggleButton.IsChecked.HasValue)
            {
                if (toggleButton.IsChecked.Value)
                {
                    if (jumpType == JumpType.Register)
                    {
                        Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("440", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
                    }
                    else if (jumpType == JumpType.ResetPassword)
                    {
                        Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("442", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
                    }
                }
                else
                {
                    if (jumpType == JumpType.Register)
                    {
                        Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("441", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
                    }
                    else if (jumpType == JumpType.ResetPassword)
                    {
                        Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("443", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
                    }
                }
            }
        }


        private void txtUserMsg_register_GotFocus(object sender, RoutedEventArgs e)
        {
            if (jumpType == JumpType.Register)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("432", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
            else if (jumpType == JumpType.ResetPassword)
            {
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("433", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            }
        }

        /// <summary>
        /// Receives bury points requested by the view model. A non-empty actionName makes it a
        /// Login-type event that carries that name; an empty or null name makes it a plain Click
        /// event.
        /// </summary>
        void LoginViewModel_LoginBuryPointAction(string Localsiteleve3, string actionName)
        {
            if (!string.IsNullOrEmpty(actionName))
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint(Localsiteleve3, BuryPoint_EventType.Login, BuryPoint_ActionType.UrlJump, actionName, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
            else
                Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint(Localsiteleve3, BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
        }

        /// <summary>
        /// Same as btn_regPswdVisible_Click for the login password box, but without the panel mode:
        /// checked sends one id, unchecked the other, indeterminate nothing.
        /// </summary>
        private void passworVisibleBtn_click(object sender, RoutedEventArgs e)
        {
            if (sender is ToggleButton toggleButton && toggleButton.IsChecked.HasValue)
            {
                if (toggleButton.IsChecked.Value)
                {
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("436", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
                }
                else
                {
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("437", BuryPoint_EventType.Click, BuryPoint_ActionType.UrlJump, string.Empty, string.Empty, BuryPoint_LogType.File, BuryPoint_Color.None);
                }
            }
        }
    }
}
