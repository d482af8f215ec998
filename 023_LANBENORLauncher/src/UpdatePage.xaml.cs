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

        public string ProgressText { get => $"正在更新......{ProgressValue}%   {downloadSpeed}"; }
        public string DownloadSpeed { get => downloadSpeed; }

        public UpdatePage()
        {
            InitializeComponent();
            DataContext = this;
            VersionInfo = "正在更新最新版本" + Singleton<ConfigHandler>.Instance.LatestVersion.ToString() + "，请耐心等待...";
            CreateDir(CacheDir);
            DownLoad();
        }

        string downloadSpeed;
        private const string CacheDir = "Cache/";
        private const string CacheFileName = "latest.zip";
        private const string CacheLauncherFileName = "latest_launcher.zip";
        private const string CacheCefFileName = "latest_cef.zip";
        private void DownLoad()
        {
            bool downloadAppCompleted = false;
            bool downloadCefCompleted = !UpdateHandler.NeedDownloadCef;

            var sw = new Stopwatch();
            sw.Restart();
            var wc = new WebClient()
            {
                UseDefaultCredentials = false,
                CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore),
            };

            wc.DownloadFileCompleted += delegate (object compS, AsyncCompletedEventArgs compE)
            {
                if (compE.Error != null)
                {
                    if (File.Exists("Cache/latest.zip"))
                    {
                        File.Delete("Cache/latest.zip");
                    }
                    LoggerHandler.WriteLogs("Error", $"下载核心包出错！{compE.Error.Message}{compE.Error.StackTrace}", "Logs");
                    UpdateHandler.ExceptionInfo = compE.Error;
                    UpdateHandler.Navgation("ErrorPage.xaml");
                }
                else
                {
                    if (!UpdateHandler.NeedDownloadCef)
                    {
                        ProgressValue = compE.Error == null ? 100 : 0;
                        sw.Stop();
                    }
                    Task.Run(() =>
                    {
                        try
                        {
                            FastZip fastZip = new FastZip();
                            fastZip.ExtractZip("Cache/latest.zip", Singleton<ConfigHandler>.Instance.LatestVersion.ToString(), FastZip.Overwrite.Always, null, "", "", true);
                            downloadAppCompleted = true;
                            if (downloadCefCompleted && downloadAppCompleted)
                            {
                                if (UpdateHandler.UpdateCompleted())
                                {
                                    UpdateHandler.KillApp();
                                    UpdateHandler.StartApp(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.CurrentVersion);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            LoggerHandler.WriteLogs("Error", ex.Message + ex.StackTrace, "Logs");
                            UpdateHandler.ExceptionInfo = ex;
                            UpdateHandler.Navgation("ErrorPage.xaml");
                        }
                    });
                    wc.Dispose();
                }
            };
            if (!UpdateHandler.NeedDownloadCef)
            {
                wc.DownloadProgressChanged += (changeS, changeE) =>
                {
                    double speed = changeE.BytesReceived / 1024d / sw.Elapsed.TotalSeconds;
                    downloadSpeed = speed > 1024 ? (speed / 1024).ToString("0.00") + "MB/s" : speed.ToString("0.00") + "KB/s";
                    ProgressValue = changeE.ProgressPercentage;
                };
            }
            wc.DownloadFileAsync(new Uri(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.ServerAddress.DownloadUrl), CacheDir + CacheFileName);

            if (UpdateHandler.NeedDownloadCef)
            {
                if (!String.IsNullOrWhiteSpace(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.ServerAddress.CefUrl))
                {
                    var cefWc = new WebClient()
                    {
                        UseDefaultCredentials = false,
                        CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore),
                    };
                    cefWc.DownloadFileCompleted += delegate (object compS, AsyncCompletedEventArgs compE)
                    {
                        if (compE.Error != null)
                        {
                            if (File.Exists("Cache/latest_cef.zip"))
                            {
                                File.Delete("Cache/latest_cef.zip");
                            }
                            LoggerHandler.WriteLogs("Error", $"下载Cef包出错！{compE.Error.Message}{compE.Error.StackTrace}", "Logs");
                            UpdateHandler.ExceptionInfo = compE.Error;
                            UpdateHandler.Navgation("ErrorPage.xaml");
                        }
                        else
                        {
                            ProgressValue = compE.Error == null ? 100 : 0;
                            sw.Stop();
                            Task.Run(() =>
                            {
                                try
                                {
                                    FastZip fastZip = new FastZip();
                                    fastZip.ExtractZip("Cache/latest_cef.zip", $"{Singleton<ConfigHandler>.Instance.LatestVersion}\\Resource\\Libs\\CefV2", FastZip.Overwrite.Always, null, "", "", true);
                                    downloadCefCompleted = true;
                                    if (downloadCefCompleted && downloadAppCompleted)
                                    {
                                        if (UpdateHandler.UpdateCompleted())
                                        {
                                            UpdateHandler.KillApp();
                                            UpdateHandler.StartApp(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.CurrentVersion);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LoggerHandler.WriteLogs("Error", ex.Message + ex.StackTrace, "Logs");
                                    UpdateHandler.ExceptionInfo = ex;
                                    UpdateHandler.Navgation("ErrorPage.xaml");
                                }
                            });
                            cefWc.Dispose();
                        }
                    };
                    cefWc.DownloadProgressChanged += (changeS, changeE) =>
                    {
                        double speed = changeE.BytesReceived / 1024d / sw.Elapsed.TotalSeconds;
                        downloadSpeed = speed > 1024 ? (speed / 1024).ToString("0.00") + "MB/s" : speed.ToString("0.00") + "KB/s";
                        ProgressValue = changeE.ProgressPercentage;
                    };
                    cefWc.DownloadFileAsync(new Uri(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.ServerAddress.CefUrl), CacheDir + CacheCefFileName);
                }

            }

            if (!String.IsNullOrWhiteSpace(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.ServerAddress.LauncherUrl))
            {
                var launcherWc = new WebClient()
                {
                    UseDefaultCredentials = false,
                    CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore),
                };
                launcherWc.DownloadFileCompleted += delegate (object compS, AsyncCompletedEventArgs compE)
                {
                    if (compE.Error != null)
                    {
                        if (File.Exists("Cache/latest_launcher.zip"))
                        {
                            File.Delete("Cache/latest_launcher.zip");
                        }
                    }
                    launcherWc.Dispose();

                };
                launcherWc.DownloadFileAsync(new Uri(Singleton<ConfigHandler>.Instance.CurrentReleaseInfo.ServerAddress.LauncherUrl), CacheDir + CacheLauncherFileName);
            }
        }

        private void CreateDir(string path)
        {
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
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
