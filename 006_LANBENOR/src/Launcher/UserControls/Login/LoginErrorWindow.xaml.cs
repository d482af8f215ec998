/*
 * A login error dialog that shows one message and one action button, and sends login tracking
 * events through the LoginBuryPointHelper singleton. Before the dialog is used, one of the two
 * SetType overloads must be called. The first is driven by a JumpType and the message, and the
 * second by a numeric error code, which forces the Default type. They set the button label and
 * send the event that marks the error as shown. The action button and the title-bar close button
 * later send follow-up events. These are chosen again from the stored _type, and then from the
 * message text for DoLogin or from _code for Default.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.Launcher.UserControls.Windows;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Utility.Extensions;

namespace LANBENOR.Launcher.UserControls.Login
{
    /// <summary>
    /// LoginErrorWindow.xaml 的交互逻辑
    /// </summary>
    public partial class LoginErrorWindow : DialogLight
    {
        public System.Action<JumpType> ErrorJumped;

        public LoginErrorWindow()
        {
            this.InitializeComponent();
            Title = "统一服务平台";
        }

        //标识按钮点击类型（注册、重置密码、 return1003/other/18211/0/default）
        private JumpType _type { get; set; }

        //登录错误类型
        private int _code;

        /// <summary>
        /// The button label and the display-time event depend on the type, and all of them are sent
        /// with the manual event type. msg must not be null for DoLogin, because Contains is called
        /// on it. _code is not reset here, so a code left by an earlier SetType(string, int) call
        /// still steers the Default branch of the click handlers.
        /// </summary>
        public void SetType(JumpType type, string msg)
        {
            switch (type)
            {
                case JumpType.Register:
                    this.ActionButton.Content = "前往注册";
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("前往注册", BuryPoint_EventType.manual, BuryPoint_ActionType.CLK);
                    break;
                case JumpType.ResetPassword:
                    this.ActionButton.Content = "重置密码";
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("账号密码重置", BuryPoint_EventType.manual, BuryPoint_ActionType.CLK);
                    break;
                case JumpType.DoLogin:
                    this.ActionButton.Content = "重试";
                    // For a failed login, the loading button is shown in place of the status
                    // image.
                    this.LoadingButton.Visibility = Visibility.Visible;
                    this.StatusImage.Visibility = Visibility.Collapsed;
                    // The event is chosen by matching part of the message, so a DoLogin message
                    // that contains neither phrase sends no event at all.
                    if (msg.Contains("账号或密码为空"))
                    {
                        Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("用户名或皮阿敏为空", BuryPoint_EventType.manual, BuryPoint_ActionType.CLK);
                    }
                    else if (msg.Contains("登录失败！"))
                    {
                        Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("终端登录失败", BuryPoint_EventType.manual, BuryPoint_ActionType.CLK);
                    }
                    break;
                // This branch also covers JumpType.Default. It only sets the label and sends
                // nothing.
                default:
                    this.ActionButton.Content = "关闭";
                    break;
            }
            this.MessageText.Text = msg;
            _type = type;
        }

        /// <summary>
        /// Codes 1003 and 1004 share one event and -1 is the request timeout. Any other code, 0
        /// included, sends nothing. The type is always set to Default, so clicking the button
        /// closes the window.
        /// </summary>
        public void SetType(string msg, int code)
        {
            _code = code;
            switch (_code)
            {
                case 1003:
                case 1004:
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("1003报错", BuryPoint_EventType.manual, BuryPoint_ActionType.CLK);
                    break;
                case 18211:
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("18211报错", BuryPoint_EventType.manual, BuryPoint_ActionType.CLK);
                    break;
                case -1:
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("登陆请求超时", BuryPoint_EventType.manual, BuryPoint_ActionType.CLK);
                    break;
            }
            this.ActionButton.Content = "了解更多";
            this.MessageText.Text = msg;
            _type = JumpType.Default;
        }

        /// <summary>
        /// Escape closes without setting DialogResult and without sending a close event, because
        /// that event is only wired to the close button.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The same choice as in SetType is made again, but with a "重试_" prefix and the login event
        /// type. For example, code 18211 with the Default type sends "重试_18211报错". DialogResult is
        /// then set to true in every case, and only the Default type is also closed explicitly
        /// here.
        /// </summary>
        private void ActionButton_Click(object sender, RoutedEventArgs e)
        {
            switch (_type)
            {
                case JumpType.Register:
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("重试_前往注册", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                    break;
                case JumpType.ResetPassword:
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("重试_账号密码重置", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                    break;
                case JumpType.DoLogin:
                    if (this.MessageText.Text.Contains("账号或密码为空"))
                    {
                        Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("重试_用户名或皮阿敏为空", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                    }
                    else if (this.MessageText.Text.Contains("登录失败！"))
                    {
                        Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("重试_终端登录失败", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                    }
                    break;
                // Only the codes stored by SetType(string, int) reach this switch. Code -1 maps to
                // "重试_default" here, not to the timeout name used at display time.
                case JumpType.Default:
                    switch (_code)
                    {
                        case 1003:
                        case 1004:
                            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("重试_1003报错", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                            break;
                        case 18211:
                            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("重试_18211报错", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                            break;
                        case -1:
                            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("重试_default", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                            break;
                    }
                    break;
            }
            this.DialogResult = true;
            if (_type == JumpType.Default)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The close button is found in the visual tree by its template part name. The code assumes
        /// at least one match exists and hooks only the first one.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var closeButtons = VisualTreeOper.GetChildObjects<Button>(this, "PART_CLOSE_BTN");
            closeButtons[0].Click += Login_Window_Close;
        }
        /// <summary>
        /// This handler only records which error the user dismissed, using a "×_" prefix and the
        /// same choice as ActionButton_Click. It does not close the window or set DialogResult
        /// itself.
        /// </summary>
        private void Login_Window_Close(object sender, RoutedEventArgs e)
        {
            switch (_type)
            {
                case JumpType.Register:
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("×_前往注册", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                    break;
                case JumpType.ResetPassword:
                    Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("×_账号密码重置", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                    break;
                case JumpType.DoLogin:
                    if (this.MessageText.Text.Contains("账号或密码为空"))
                    {
                        Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("×_用户名或皮阿敏为空", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                    }
                    else if (this.MessageText.Text.Contains("登录失败！"))
                    {
                        Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("×_终端登录失败", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                    }
                    break;
                case JumpType.Default:
                    switch (_code)
                    {
                        case 1003:
                        case 1004:
                            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("×_1003报错", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                            break;
                        case 18211:
                            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("×_18211报错", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                            break;
                        case -1:
                            Singleton<LoginBuryPointHelper>.Instance.SendBuryPoint("×_default", BuryPoint_EventType.login, BuryPoint_ActionType.CLK);
                            break;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Default is 0, so a dialog whose type was never set acts as Default.
    /// </summary>
    public enum JumpType
    {
        Default = 0,//退回按钮

        Register = 1,//注册
        ResetPassword = 2,//重置密码
        DoLogin = 3,//登录时错误
    }
}
