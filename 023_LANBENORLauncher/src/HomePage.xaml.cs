/*
 * Backs the prompt page that offers a newer version. It binds to itself and fills its text from
 * the ConfigHandler singleton's latest version and release info. Both button choices go to
 * UpdateHandler.Navgation, which MainWindow turns into a page change, a close or a start of the
 * current version. Each property setter raises PropertyChanged so the XAML bindings refresh.
 */
using LANBENOR.Core;
using LANBENOR.Utility;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;


namespace LANBENOR.Launcher
{
    /// <summary>
    /// HomePage.xaml 的交互逻辑
    /// </summary>
    public partial class HomePage : Page, INotifyPropertyChanged
    {
        private string _versionInfo;

        public string VersionInfo
        {
            get { return _versionInfo; }
            set
            {
                _versionInfo = value;
                NotifyPropertyChanged("VersionInfo");
            }
        }

        private List<LatestInfoItem> _latestInfoItemList;

        public List<LatestInfoItem> LatestInfoItemList
        {
            get { return _latestInfoItemList; }
            set
            {
                _latestInfoItemList = value;
                NotifyPropertyChanged("LatestInfoItemList");
            }
        }

        private string _popMsg = "新版本特性:";

        public string PopMsg
        {
            get
            {
                return _popMsg;
            }
            set
            {
                _popMsg = value;
                NotifyPropertyChanged("PopMsg");
            }
        }

        private Visibility _cancelVisibility;

        public Visibility CancelVisibility
        {
            get
            {
                // Computed from ForceUpdate on every read, so when the release forces an update
                // the cancel button is collapsed and the user can only update.
                if (Singleton<ConfigHandler>.Instance.ReleaseInfo.ForceUpdate)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
            set
            {
                _cancelVisibility = value;
                NotifyPropertyChanged("CancelVisibility");
            }
        }


        public HomePage()
        {
            InitializeComponent();
            DataContext = this;
            VersionInfo = "发现新版本:  " + Singleton<ConfigHandler>.Instance.LatestVersion.ToString() + "，是否立即更新？";
            // Replaces the default heading held in _popMsg with the release's own message.
            PopMsg = Singleton<ConfigHandler>.Instance.ReleaseInfo.popMsg;
        }


        private void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            // The running app is stopped before UpdatePage opens, since that page starts
            // downloading as soon as it is built.
            UpdateHandler.KillApp();
            UpdateHandler.Navgation("UpdatePage.xaml");

        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // When launched from the app, cancelling just closes the launcher; otherwise "CANCEL"
            // makes MainWindow start the currently installed version.
            if (UpdateHandler.IsStartFromApp)
            {
                UpdateHandler.Navgation("CLOSE");
            }
            else
            {
                UpdateHandler.Navgation("CANCEL");
            }

        }


        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
