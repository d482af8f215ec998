/*
 * Runs a login attempt for the view model. LoginAttempt.Execute marks the view model busy, shows
 * the mask, restarts the stopwatch, and calls one of four login methods chosen by the login kind,
 * returning whether login succeeded. OnCompleted takes that task and clears the busy flag. It then
 * reports a fault through LoginStatusEvent, hides the mask on a plain failure, or on success logs
 * the elapsed time and queues ShowMainWindow on the UI dispatcher. The request context prepares
 * and sends credentials and saves account and token, and the result context hands the reply data
 * to DataCenterContext.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.DataCenter;
using LANBENOR.DataCenter.Service;
using LANBENOR.Launcher.UserControls.Login;
using LANBENOR.Model;
using LANBENOR.Utility;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace LANBENOR.App.UserControls.Login
{
    /// <summary>
    /// 登录流程：按登录方式请求登录，成功后把主界面交给 MainWindow
    /// </summary>
    public partial class LoginViewModel
    {
        /// <summary>
        /// 找回密码页的邮件凭证；没有时找回密码链接不带该参数
        /// </summary>
        public string MailCert_Ticket { get; set; }

        /// <summary>
        /// 找回密码链接后附的平台参数
        /// </summary>
        public string GetCloudPlatformSettingsStrWithFormat()
        {
            // Builds a single query pair with no leading separator; a tenant id of 8 gives
            // "tenantId=8".
            return "tenantId=" + CoreConfig.TenantId;
        }

        /// <summary>
        /// 登录中或帐号为空时不可删除
        /// </summary>
        private bool DelectLoginValid(string account)
        {
            // Both conditions must hold; an account made only of spaces still counts as non-empty
            // here.
            return !string.IsNullOrEmpty(account) && !IsLogining;
        }

        /// <summary>
        /// 登录成功：打开主窗口并隐去登录窗口（先换主窗口）。隐去即结束登录窗口的 ShowDialog；
        /// MainApp 随后对它调用 Activate，关闭了的窗口在那里会抛出异常
        /// </summary>
        private void ShowMainWindow()
        {
            // The login window is looked up before the main window exists, so the later Hide
            // targets it; if none is open the result is null and the hide is skipped.
            var loginWindow = Application.Current.Windows.OfType<LoginWindow>().FirstOrDefault();
            var mainWindow = new MainWindow();
            // The new window is registered with both the application and DataCenterContext before
            // Show, so code reached during Show already sees it as the main window.
            Application.Current.MainWindow = mainWindow;
            DataCenterContext.MainWindow = mainWindow;
            mainWindow.Show();
            MaskPanelVisibility = Visibility.Collapsed;
            loginWindow?.Hide();
        }

        private sealed partial class LoginAttempt
        {
            /// <summary>
            /// 在线程池上按登录方式登录；出错时抛出，由 OnCompleted 交给界面
            /// </summary>
            public bool Execute()
            {
                // OnCompleted undoes IsLogining and stops this same stopwatch, so every attempt
                // pairs these updates with that cleanup.
                ViewModel.IsLogining = true;
                ViewModel.MaskPanelVisibility = Visibility.Visible;
                ViewModel.stopwatch.Restart();
                // Each branch returns the chosen method's success flag directly; an exception from
                // any of them leaves Execute and faults the task.
                switch (Kind)
                {
                    case LoginType.Normal:
                        return ViewModel.LoginByPassword();
                    case LoginType.RefreshToken:
                        return ViewModel.LoginByRefresh();
                    case LoginType.QR:
                        return ViewModel.LoginByScan();
                    default:
                        // 短信验证码与第三方登录：参数按 loginType 组织
                        return ViewModel.LoginByRequest();
                }
            }

            public void OnCompleted(Task<bool> task)
            {
                // The stopwatch and busy flag are reset first, so they are cleared on every
                // outcome: fault, false or true.
                ViewModel.stopwatch.Stop();
                ViewModel.IsLogining = false;
                if (task.IsFaulted)
                {
                    // GetBaseException unwraps the AggregateException that the task puts around
                    // the login error, so listeners get the original exception; the mask is not
                    // collapsed on this path.
                    ViewModel.LoginStatusEvent?.Invoke(new Tuple<LoginStatusEnum, Exception>(LoginStatusEnum.Failure, task.Exception.GetBaseException()));
                    return;
                }
                // A false result without an exception only collapses the mask; no status event is
                // raised.
                if (!task.Result)
                {
                    ViewModel.MaskPanelVisibility = Visibility.Collapsed;
                    return;
                }
                LoggerHelper.DefaultLogger.Debug($"登录耗时：{ViewModel.stopwatch.ElapsedMilliseconds}");
                // ShowMainWindow creates WPF windows, so it is posted to the application
                // dispatcher instead of running on the thread running this continuation;
                // BeginInvoke does not wait for it.
                Application.Current.Dispatcher.BeginInvoke(new Action(ViewModel.ShowMainWindow));
            }
        }

        private sealed partial class LoginRequestContext
        {
            /// <summary>
            /// 帐号与 DES 加密后的密码（Base64）
            /// </summary>
            public void PrepareCredentials()
            {
                // A null user name stays null rather than becoming empty; a null password is
                // encrypted as an empty string.
                PrimaryText = ViewModel.UserName?.Trim();
                var passwordBuffer = EncryptUtil.EncodeDES(ViewModel.UserPassword ?? string.Empty);
                // The DES output bytes travel as Base64 text; VerifyPwdWindow encodes its password
                // the same way before calling LoginByUserName.
                SecondaryText = Convert.ToBase64String(passwordBuffer, 0, passwordBuffer.Length);
            }

            public void RequestLogin()
            {
                // Response is kept on the context, so SaveLoginState, both failure dialogs and
                // LoginResultContext all read the same reply.
                Response = DataCenterContext.Get<IHttpAuthorService>().LoginByUserName(PrimaryText, SecondaryText);
            }

            /// <summary>
            /// 保存帐号（记住密码时连同密码）与刷新令牌
            /// </summary>
            public void SaveLoginState()
            {
                var config = Singleton<AppConfig>.Instance;
                config.UserName = PrimaryText;
                // Without Remember Password the stored password is overwritten with an empty
                // string, clearing any earlier saved value.
                config.Password = ViewModel.RememberPassword ? ViewModel.UserPassword : string.Empty;
                // A missing response or data leaves RefreshToken null, replacing any token stored
                // before.
                config.RefreshToken = Response?.data?.refresh_token;
                config.SaveLoginInfo();
            }

            /// <summary>
            /// 登录失败（1019）：提示并可转去重置密码
            /// </summary>
            public void ShowLoginFailure()
            {
                ViewModel.MaskPanelVisibility = Visibility.Collapsed;
                var window = new LoginErrorWindow();
                window.SetType(JumpType.ResetPassword, Response?.msg ?? string.Empty);
                // Only a true dialog result raises ErrorJumped with ResetPassword; any other close
                // does nothing more.
                if (window.ShowDialog() == true)
                {
                    ViewModel.ErrorJumped?.Invoke(JumpType.ResetPassword);
                }
            }

            /// <summary>
            /// 密码已在别处修改（1015/1016）：提示重新登录
            /// </summary>
            public void ShowPasswordChanged()
            {
                ViewModel.MaskPanelVisibility = Visibility.Collapsed;
                // The password box is cleared before the modal dialog opens, so the user must type
                // it again afterwards.
                ViewModel.ClearXamlPasswordEvent?.Invoke();
                var window = new LoginErrorWindow();
                window.SetType(JumpType.DoLogin, Response?.msg ?? string.Empty);
                window.ShowDialog();
            }
        }

        private sealed partial class LoginResultContext
        {
            /// <summary>
            /// 用令牌取帐号与权限；成功后记下登录方式
            /// </summary>
            public void HandleLoginResult()
            {
                // Response or its data may be null; whatever LoginedHandle returns for that
                // becomes Succeeded.
                Succeeded = DataCenterContext.LoginedHandle(Context.Response?.data);
                if (Succeeded)
                {
                    // LoginType is set to NORMAL whatever method was used, while E_LoginType keeps
                    // the view model's actual loginType.
                    DataCenterContext.LoginType = LoginType.NORMAL;
                    DataCenterContext.E_LoginType = Context.ViewModel.loginType;
                }
            }
        }

        private sealed partial class LoginErrorContext
        {
            public void ShowErrorWindow()
            {
                var window = new LoginErrorWindow();
                // A null message is shown as empty text together with the error code.
                window.SetType(ErrorMessage ?? string.Empty, ErrorCode);
                window.ShowDialog();
            }
        }
    }
}
