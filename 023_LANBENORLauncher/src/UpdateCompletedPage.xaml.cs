/*
 * Backs the page shown once an update is installed. Its restart button starts the version
 * ConfigHandler reports as latest. Its cancel button asks MainWindow, through
 * UpdateHandler.Navgation, to close the launcher.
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
    /// UpdateCompletedPage.xaml 的交互逻辑
    /// </summary>
    public partial class UpdateCompletedPage : Page, INotifyPropertyChanged
    {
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

        public UpdateCompletedPage()
        {
            InitializeComponent();
            DataContext = this;
        }

        private void btnRestart_Click(object sender, RoutedEventArgs e)
        {
            // Starts LatestVersion, unlike UpdatePage's completion handler, which starts
            // CurrentReleaseInfo.CurrentVersion.
            UpdateHandler.StartApp(Singleton<ConfigHandler>.Instance.LatestVersion);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // "CLOSE" is one of the special strings MainWindow handles itself instead of treating
            // it as a page path.
            UpdateHandler.Navgation("CLOSE");

        }


        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            // Checks for subscribers first, so raising a change with no bindings attached does
            // nothing.
            if(this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
