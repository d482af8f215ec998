/*
 * Lets the user edit startup, auto-login, auto-update and exit settings in a window. Each setting
 * is copied into a private field from AppConfig or UpdateHandler when the window is built, and
 * XAML binds to the matching properties. Cancel closes without writing anything back. OK writes
 * the fields back to the shared singletons, persists them, and then closes.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Model;
using LANBENOR.DataCenter;
using System.ComponentModel;
using System.Windows;
using LANBENOR.Utility;
using LANBENOR.Core;

namespace LANBENOR.App
{
    /// <summary>
    /// LogoutSetWindow.xaml
    /// </summary>
    public partial class LogoutSetWindow : AIWindow, INotifyPropertyChanged
    {
        public LogoutSetWindow()
        {
            InitializeComponent();

            // Makes the main window the owner, so this window stays above it and is closed or
            // minimized along with it.
            this.Owner = Application.Current.MainWindow;
            // Binds the XAML to this window's own properties. PropertyChanged keeps those bindings
            // refreshed.
            this.DataContext = this;
        }


        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        bool autoStart = Singleton<AppConfig>.Instance.AutoStart;
        public bool AutoStart
        {
            get { return autoStart; }
            set { autoStart = value; NotifyPropertyChanged("AutoStart"); }
        }

        /// <summary>
        /// Shows auto-login as on if either stored flag is set. That covers password-style
        /// auto-login (AutoLogin) and token-based auto-login (AutoStart_Msg).
        /// </summary>
        bool autoLogin = Singleton<AppConfig>.Instance.AutoLogin.Value
            || Singleton<AppConfig>.Instance.AutoStart_Msg.Value;
        public bool AutoLogin
        {
            get { return autoLogin; }
            set { autoLogin = value; NotifyPropertyChanged("AutoLogin"); }
        }

        bool autoUpdate = Singleton<UpdateHandler>.Instance.Updater.AutoUpdate;
        public bool AutoUpdate
        {
            get { return autoUpdate; }
            set { autoUpdate = value; NotifyPropertyChanged("AutoUpdate"); }
        }

        bool immediateExit = Singleton<AppConfig>.Instance.ImmediateExit;
        public bool ImmediateExit
        {
            get { return immediateExit; }
            // Both properties share one field, so each setter raises both names to keep bindings
            // to either property in step. For example, setting NotImmediateExit to true stores
            // false and refreshes both.
            set { immediateExit = value; NotifyPropertyChanged("ImmediateExit"); NotifyPropertyChanged("NotImmediateExit"); }
        }
        public bool NotImmediateExit
        {
            get { return !immediateExit; }
            set { immediateExit = !value; NotifyPropertyChanged("ImmediateExit"); NotifyPropertyChanged("NotImmediateExit"); }
        }


        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Singleton<AppConfig>.Instance.AutoStart = AutoStart;
            Singleton<AppConfig>.Instance.ImmediateExit = ImmediateExit;

            // Turning auto-login off clears both mechanisms, including any stored refresh token.
            if (!AutoLogin)
            {
                Singleton<AppConfig>.Instance.AutoStart_Msg = false;
                Singleton<AppConfig>.Instance.RefreshToken = string.Empty;
                Singleton<AppConfig>.Instance.AutoLogin = AutoLogin;
            }
            else
            {
                // The login type picks the mechanism. Login types not listed here leave the stored
                // login settings unchanged.
                switch (DataCenterContext.LoginType)
                {
                    case LoginType.Password:
                    case LoginType.WorkNumber:
                        Singleton<AppConfig>.Instance.AutoLogin = AutoLogin;
                        // Password auto-login needs the password to be remembered.
                        Singleton<AppConfig>.Instance.RememberPassword = true;
                        break;

                    case LoginType.Phone:
                    case LoginType.Email:
                        {
                            Singleton<AppConfig>.Instance.AutoStart_Msg = AutoLogin;
                            // An existing refresh token is kept. The current session's token is
                            // stored only when none is stored yet.
                            if (string.IsNullOrEmpty(Singleton<AppConfig>.Instance.RefreshToken))
                            {
                                Singleton<AppConfig>.Instance.RefreshToken = DataCenterContext.CurrentToken?.refresh_token;
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            // Persists AppConfig only after every field above has been assigned. The update
            // preference is handed to UpdateHandler separately.
            Singleton<AppConfig>.Instance.SaveLogoutSetting();
            Singleton<UpdateHandler>.Instance.UpdateUpdateType(AutoUpdate);
            Close();
        }
    }
}
