/*
 * Shows update progress while DownloadHandler does the work. Building the page starts the download
 * at once, and progress events update the bound text and bar. On completion the page stops the
 * running app and starts the current release's version.
 */
using LANBENOR.Utility;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace LANBENOR.Launcher
{
    /// <summary>
    /// UpdatePage.xaml 的交互逻辑
    /// </summary>
    public partial class UpdatePage : Page, INotifyPropertyChanged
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

        private double _progressValue;

        /// <summary>
        /// Raises changes for ProgressText and DownloadSpeed too, because both are read-only values
        /// computed from this value and downloadSpeed and have no setter of their own.
        /// </summary>
        public double ProgressValue
        {
            get { return _progressValue; }
            set
            {
                _progressValue = value;
                this.NotifyPropertyChanged("ProgressValue");
                this.NotifyPropertyChanged("ProgressText");
                this.NotifyPropertyChanged("DownloadSpeed");
            }
        }

        /// <summary>
        /// For example, value 42 with speed "1.5MB/s" shows 正在更新......42%   1.5MB/s.
        /// </summary>
        public string ProgressText { get => $"正在更新......{ProgressValue}%   {downloadSpeed}"; }
        public string DownloadSpeed { get => downloadSpeed; }

        public UpdatePage()
        {
            InitializeComponent();
            DataContext = this;
            VersionInfo = "正在更新最新版本" + Singleton<ConfigHandler>.Instance.LatestVersion.ToString() + "，请耐心等待...";
            // Called from the constructor, so merely navigating to this page begins the download.
            DownLoad();
        }

        string downloadSpeed;

        /// <summary>
        /// 下载与解压在 DownloadHandler 中，本页只显示进度；完成后启动新版本
        /// </summary>
        private void DownLoad()
        {
            var download = new DownloadHandler();
            download.ProgressChanged += (value, speed) =>
            {
                // Speed is stored first because the ProgressValue setter raises the notifications
                // that read it.
                downloadSpeed = speed;
                ProgressValue = value;
            };
            download.Completed += () =>
            {
                // KillApp runs again just before the start, in addition to the calls made before
                // navigating here.
                UpdateHandler.KillApp();
                UpdateHandler.StartApp(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.CurrentVersion);
            };
            download.DownLoad();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            if(this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
