/*
 * Installs a Python runtime and its component package when missing. InitLayout picks the visible
 * panel from QuantStrategyManager's checks. The download button fetches the installer with a
 * WebClient, or reuses a copy already in the install folder, then runs it silently and checks
 * again. The package button runs QuantStrategyManager.UpdatePythonPackage and streams its output
 * into a text box. Both paths set _isBusy, which the closing handler reads to ask for
 * confirmation; it also cancels any download still held in _webClient.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Cache;
using System.Threading.Tasks;
using System.Windows;
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.QuantCore;
using LANBENOR.Utility;
using System.Diagnostics;
using System.ComponentModel;

namespace LANBENOR.Modules.QuantPlatform
{
    /// <summary>
    /// QuantInstallWindow.xaml 的交互逻辑
    /// </summary>
    public partial class QuantInstallWindow : AIWindow
    {
        /// <summary>
        /// Set from the start of a download or package install until it ends; while set, closing
        /// the window first asks for confirmation.
        /// </summary>
        private bool _isBusy = false;
        /// <summary>
        /// The running download's client, or null; the completion handler clears it so a later
        /// close cancels nothing.
        /// </summary>
        private WebClient _webClient;
        public QuantInstallWindow()
        {
            this.InitializeComponent();
            this.InitLayout();
            this.Closing += this._OnClosing;
        }

        /// <summary>
        /// If busy and the confirmation is not answered OK, the close is cancelled. Otherwise a
        /// running download is cancelled, and its completion handler then sees Cancelled and
        /// deletes the partial file.
        /// </summary>
        private void _OnClosing(object sender, CancelEventArgs e)
        {
            if(_isBusy && MessageLightDialog.ShowConfirm("确定取消下载?","",MessageBoxButton.OKCancel,false,this) != MessageBoxResult.OK)
            {
                e.Cancel = true;
            }
            else if (_webClient != null)
            {
                _webClient.CancelAsync();
            }
        }

        /// <summary>
        /// The progress panel is always hidden here. The package button needs an installed runtime,
        /// and its label depends on whether the package is already present.
        /// </summary>
        public void InitLayout()
        {
            var hasEnvironment = QuantStrategyManager.HasInstallPython();
            var hasPkg = QuantStrategyManager.HasInstallPythonLib();
            if (hasEnvironment)
            {
                versionText.Text = "当前版本\r\n" + QuantStrategyManager.PythonVersion;
                runtimePathText.Text = "安装路径\r\n" + QuantStrategyManager.PythonRuntimePath;

                installedPanel.Visibility = Visibility.Visible;
                notInstalledPanel.Visibility = Visibility.Collapsed;
                progressPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                installedPanel.Visibility = Visibility.Collapsed;
                notInstalledPanel.Visibility = Visibility.Visible;
                progressPanel.Visibility = Visibility.Collapsed;
            }
            this.packageButton.IsEnabled = hasEnvironment;
            this.packageButton.Content = hasPkg ?  "更新组件包" :  "下载组件包";

        }

        /// <summary>
        /// Stops with a tip on a non-64-bit operating system; otherwise swaps the not-installed
        /// panel for the progress panel before downloading.
        /// </summary>
        private void download_python_bt_onclick(object sender, RoutedEventArgs e)
        {
            if (!Environment.Is64BitOperatingSystem)
            {
                MessageLightDialog.ShowTip("请联系技术支持您的电脑系统版本过低，无法安装本软件。", "提示", MessageBoxButton.OK, false, this);
                return;
            }
            progressTitleText.Text = "正在下载组件";
            progressStatusText.Text = "";
            notInstalledPanel.Visibility = Visibility.Collapsed;
            progressPanel.Visibility = Visibility.Visible;
            DoDownloadAndInstallPy();
        }

      
        private void DoDownloadAndInstallPy()
        {
            _isBusy = true;
            if (!Directory.Exists("install"))
            {
                Directory.CreateDirectory("install");
            }

            var fullPath = "install/python3.7.4.exe";
            // An installer left by an earlier complete download is reused: progress jumps to 100
            // and installation starts without contacting the server.
            if (File.Exists(fullPath))
            {
                progressBar.Value = 100;
                progressStatusText.Text = "组件下载完成";
                progressTitleText.Text = "开始安装组件";
                _StartInstallPy(fullPath);
                return;
            }
            WebClient wc = new WebClient();
            _webClient = wc;
            wc.UseDefaultCredentials = false;
            wc.CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore);
            var sw = new Stopwatch();
            sw.Restart();
            // Runs when the download ends by success, failure or cancellation; the work moves to
            // the window's dispatcher because it updates controls.
            wc.DownloadFileCompleted += delegate(object sender, AsyncCompletedEventArgs args)
            {
                Dispatcher.BeginInvoke(new Action(delegate
                {
                    Console.WriteLine("下载完毕！HistTimeTick");
                    sw.Stop();
                    _webClient = null;
                    // A failed or cancelled download can leave a partial file; deleting it stops
                    // the reuse check above from running a broken installer next time.
                    if (args.Cancelled || args.Error != null)
                    {
                        if (File.Exists(fullPath))
                        {
                            File.Delete(fullPath);
                        }
                        progressPanel.Visibility = Visibility.Collapsed;
                        notInstalledPanel.Visibility = Visibility.Visible;
                        _isBusy = false;
                        return;
                    }
                    progressBar.Value = 100;
                    progressStatusText.Text = "组件下载完成";
                    progressTitleText.Text = "开始安装组件";
                    _StartInstallPy(fullPath);
                }));
            };
            wc.DownloadProgressChanged += delegate(object sender, System.Net.DownloadProgressChangedEventArgs args)
            {
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    var progress = args.ProgressPercentage;
                    progressBar.Value = progress;
                }));
            };
            // Used as is when no quant server is configured; unless ObjectExtensions.IsNull flags
            // DefaultQuantServer, that address is put in front of the same DownLoad path.
            var downloadUrl = "/PackageServer/DownLoad/S1.0/23000/install/python3.7.4.exe";
            if (!ObjectExtensions.IsNull(Singleton<ServerConfigHandler>.Instance.DefaultQuantServer))
            {
                downloadUrl = Singleton<ServerConfigHandler>.Instance.DefaultQuantServer + @"/DownLoad/S1.0/23000/install/python3.7.4.exe";
            }
            wc.DownloadFileAsync(new Uri(downloadUrl), fullPath);
        }
        /// <summary> 主语言
        /// 开始安装
        /// </summary>
        private void _StartInstallPy(string pyPath)
        {
            // Standard Python installer options: silent, for all users, added to PATH, with pip,
            // without tests. WaitForExit blocks until the installer ends, and success is judged by
            // checking HasInstallPython again.
            var process = System.Diagnostics.Process.Start(Path.GetFullPath(pyPath),@"/quiet InstallAllUsers=1 PrependPath=1 Include_pip=1 Include_test=0");
            process.WaitForExit();
            var exitCode = process.ExitCode;
            if (QuantStrategyManager.HasInstallPython())
            {
                versionText.Text = "当前版本\r\n" + QuantStrategyManager.PythonVersion;
                runtimePathText.Text = "安装路径\r\n" + QuantStrategyManager.PythonRuntimePath;

                installedPanel.Visibility = Visibility.Visible;
                notInstalledPanel.Visibility = Visibility.Collapsed;
                progressPanel.Visibility = Visibility.Collapsed;
                packageButton.IsEnabled = true;
            }
            else
            {
                // On failure the download button is relabelled for a retry, and the package button
                // stays disabled because packages need a runtime.
                downloadButton.Content = "重新安装";
                installedPanel.Visibility = Visibility.Collapsed;
                progressPanel.Visibility = Visibility.Collapsed;
                notInstalledPanel.Visibility = Visibility.Visible;
                packageButton.IsEnabled = false; 
            }
            _isBusy = false;
        }

        private void reinstall_packagebt_onclick(object sender, RoutedEventArgs e)
        {
            updatePanel.Visibility = Visibility.Collapsed;
            outputPanel.Visibility = Visibility.Visible;
            DoInstallPackage();
        }
        
        private void DoInstallPackage()
        {
            _isBusy = true;
            outputTextBox.Clear();
            // Both buttons stay disabled until OnInstallPackageExited enables them again, so the
            // install can't start twice or be closed by its button mid-run.
            updatePackageButton.IsEnabled = false;
            closeButton.IsEnabled = false;
            outputTextBox.AppendText("开始安装组件包...");

            // Passes three callbacks: one per output line, one per error line, and one for the
            // finished task.
            QuantStrategyManager.UpdatePythonPackage(InstallPackageProgress_OnOutputReceived,InstallPackageProgress_OnErrorReceived,OnInstallPackageExited);
        }

        /// <summary>
        /// Process output can arrive off the UI thread, so the append is dispatched; a null Data,
        /// which marks end of stream, adds only a line break.
        /// </summary>
        private void InstallPackageProgress_OnOutputReceived(object sendingProcess, DataReceivedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                outputTextBox.AppendText(Environment.NewLine + e.Data);
                outputTextBox.ScrollToEnd();
            }));
        }
        private void InstallPackageProgress_OnErrorReceived(object sendingProcess, DataReceivedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                outputTextBox.AppendText(Environment.NewLine + "[ERROR]" + e.Data);
                outputTextBox.ScrollToEnd();
            }));
        }
        /// <summary>
        /// Enables the buttons again, writes a closing line and clears _isBusy on the UI thread.
        /// </summary>
        private void OnInstallPackageExited(Task e)
        {
            Dispatcher.BeginInvoke(new Action(()=>{
                this.updatePackageButton.IsEnabled = true;
                this.closeButton.IsEnabled = true;
                outputTextBox.AppendText(Environment.NewLine + "完成......");
                outputTextBox.ScrollToEnd();
                _isBusy = false;
            }));
        }

        private void goback_onclick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }

}
