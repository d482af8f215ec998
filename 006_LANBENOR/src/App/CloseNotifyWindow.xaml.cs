/*
 * Dialog owned by the main window that offers three choices: cancel and login close it with a
 * false or true dialog result, while the close button clears saved login data, shuts the
 * application down and starts the entry assembly again with a logout argument.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.DataCenter;
using LANBENOR.RDP;
using LANBENOR.Utility;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;

namespace LANBENOR.App
{
    /// <summary>
    /// CloseNotifyWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CloseNotifyWindow : AIWindow
    {
        public CloseNotifyWindow()
        {
            InitializeComponent();
            // Owning the main window keeps this dialog above it and closes it together with the
            // main window.
            Owner = Application.Current.MainWindow;
        }

        private void ButtonClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
            UserConfigHelper.AddOrModify("logout", false.ToString(), "user", "CloseBtn_Logout");
            // Auto-login, the refresh token and the auto-start flag are cleared and saved before
            // shutdown, so the restarted process reads the cleared values.
            LANBENOR.Utility.Singleton<AppConfig>.Instance.AutoLogin = false;
            LANBENOR.Utility.Singleton<AppConfig>.Instance.RefreshToken = string.Empty;
            LANBENOR.Utility.Singleton<AppConfig>.Instance.AutoStart_Msg = false;
            LANBENOR.Utility.Singleton<AppConfig>.Instance.SaveLogoutSetting();
            Application.Current.Shutdown();
            // Shutdown does not stop this method, so the new process with the logoutCaseCloseSelf
            // argument is still started.
            System.Diagnostics.Process.Start(Assembly.GetEntryAssembly().Location, "logoutCaseCloseSelf");
            
        }

        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog returns false for cancel and true for login.
            this.DialogResult = false;
            this.Close();
        }

        private void Button_Login_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
