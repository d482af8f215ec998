/*
 * Shows a QR code that a phone app scans to log in, then polls the server until the scan is
 * confirmed. On load the window makes sure a client access token exists, asks the author service
 * for a scan token, renders it as a QR image exposed through QrBitmapImage, and starts a
 * one-second thread-pool timer that calls FindAccountId. Timer callbacks send every UI change back
 * through the Dispatcher. Separately, a BackgroundWorker paces a 35-frame animation by raising a
 * flag every 150 ms, and a CompositionTarget.Rendering handler on the UI thread draws the next
 * frame when it sees that flag.
 */
using LANBENOR.ControlsLibrary;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QRCoder;
using System.Collections.ObjectModel;
using LANBENOR.Utility;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Model.HttpModel;
using LANBENOR.Core;
using LANBENOR.Launcher.UserControls;

namespace LANBENOR.App.UserControls.Login
{
    /// <summary>
    /// QRCodeWindow.xaml 的交互逻辑
    /// </summary>
    public partial class QRCodeWindow : AIWindow
    {
        #region 构造函数
        public QRCodeWindow()
        {
            InitializeComponent();

            // Making the window its own DataContext lets the XAML bind straight to QrBitmapImage
            // and other members of this class.
            this.DataContext = this;
            logoImage.Source = new BitmapImage(new Uri(@"pack://application:,,,/Themes/Images/AppDownLoad/AppLogo.png" + Core.CoreConfig.CurrentAppVersion.ToString() + @".png", UriKind.RelativeOrAbsolute));
            appNameText.Text = Core.CoreConfig.AppName;
            appNameRun.Text = Core.CoreConfig.AppName + "TWorkspace";

            //加载图片
            _isClose = false;
            // Removing the handler before adding it keeps Loaded from being attached twice; the
            // handler also detaches itself after its first run.
            this.Loaded -= QRCodeWindow_Loaded;
            this.Loaded += QRCodeWindow_Loaded;

            // This is the EventArgs overload of QRCodeWindow_Loaded, called once per rendered
            // frame; it only advances the animation when the worker has set _isNewImage. OnClosed
            // detaches it.
            CompositionTarget.Rendering += QRCodeWindow_Loaded;
            // The worker is only configured here; Window_IsVisibleChanged starts it when the
            // window becomes visible and cancels it when the window is hidden.
            _tokenWorker = new BackgroundWorker();
            _tokenWorker.WorkerSupportsCancellation = true;
            _tokenWorker.DoWork += _tokenWorker_DoWork;

            this.Closing += QRCodeWindow_Closing;

            LoginBuryPointHelper.Instance.SendBuryPoint("", BuryPoint_EventType.UI页面, BuryPoint_ActionType.打开, "", "扫码登录界面", BuryPoint_LogType.UI登录, BuryPoint_Color.紫色);
        }
        #endregion

        /// <summary>
        /// Dependency property behind QrBitmapImage, so bound image controls refresh whenever
        /// InitQRCode assigns a new code.
        /// </summary>
        public static readonly DependencyProperty QrBitmapImageProperty =
            DependencyProperty.Register("QrBitmapImage", typeof(BitmapImage), typeof(QRCodeWindow), null);

        /// <summary>
        /// Base address that InitQRCode puts into the QR content.
        /// </summary>
        string _urlTs = Core.ServerConfigHandler.Instance.DefaultTServer+ "/app/tokendownload";
        /// <summary>
        /// Opened in the default browser by hyperlink_AppDownLoad_Click.
        /// </summary>
        string _urlAD = Core.ServerConfigHandler.Instance.DefaultAppADServer + "/app/home";

        public long AcountId { get; set; }

        public AccountTicket AccountTicket { get; set; }

        private void QRCodeWindow_Closing(object sender, CancelEventArgs e)
        {
            // Only closings not started from the close image, which sets _isClose first, are
            // reported as a BlockEvent.
            if (!_isClose)
            {
                LoginBuryPointHelper.Instance.SendBuryPoint(
                    BuryPoint_SpecialEmployee.BlockEvent.ToString(),
                BuryPoint_EventType.UI按钮,
                BuryPoint_ActionType.打开,
                string.Empty,
                "扫码登录界面",
                BuryPoint_LogType.UI登录,
                BuryPoint_Color.紫色);
            }
        }

        private string _token = string.Empty;


        private void QRCodeWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Resets the attempt budget so this load gets three fresh attempts, even if an earlier
            // call used some up.
            if (DataCenterContext.IsClientAccessTokenEmpty)
            {
                getTokenFailCount = 3;
                GetTokenFromCenter();
            }
            GetToken();
            InitList();
            this.Loaded -= QRCodeWindow_Loaded;
        }

        /// <summary>
        /// Remaining attempt budget for GetTokenFromCenter; callers reset it to 3 before each use.
        /// </summary>
        int getTokenFailCount = 3;

        /// <summary>
        /// Calls DataCenterContext.GetClientAccessToken recursively until it succeeds or the budget
        /// runs out. Starting from 3, the count drops to 2, 1 and 0 before each of up to three
        /// calls; a fourth entry drops it to -1 and returns false without calling.
        /// </summary>
        private bool GetTokenFromCenter()
        {
            bool result = false;
            getTokenFailCount--;
            if (getTokenFailCount < 0)
            {
                return result;
            }
            else
            {
                result = DataCenterContext.GetClientAccessToken();
            }
            if (!result)
            {
                result = GetTokenFromCenter();
            }
            return result;
        }

        Timer timer;
        #region 获取二维码token
        private void GetToken()
        {
            // Stops any earlier poll so only one timer calls FindAccountId. Change(Timeout.Infinite, Timeout.Infinite) halts
            // further callbacks before Dispose.
            if (timer != null)
            {
                timer.Change(Timeout.Infinite, Timeout.Infinite);
                timer.Dispose();
                timer = null;
            }

            // Stays null when no access token can be obtained, which sends the window into the
            // retry state below.
            HttpResponseSingleData<ScanTokenRsp> scanToken = null;

            if (!DataCenterContext.IsClientAccessTokenEmpty)
            {
                scanToken = DataCenterContext.Get<LANBENOR.DataCenter.Service.IHttpAuthorService>().GetScanToken(DataCenterContext.CurrentToken.access_token);
            }
            else
            {
                getTokenFailCount = 3;
                if (GetTokenFromCenter() && !DataCenterContext.IsClientAccessTokenEmpty)
                {
                    scanToken = DataCenterContext.Get<LANBENOR.DataCenter.Service.IHttpAuthorService>().GetScanToken(DataCenterContext.CurrentToken.access_token);
                }
            }


            // A usable response needs success plus data. Any other outcome shows the retry panel
            // and leaves no poll timer running.
            if (scanToken != null && scanToken.success && scanToken.data != null)
            {
                _token = scanToken.data.token;

                InitQRCode();

                retryPanel.Visibility = Visibility.Collapsed;
                // Polls FindAccountId every second on a thread-pool thread, with the first call
                // one second from now.
                timer = new Timer(FindAccountId, null, 1000, 1000);
            }
            else
            {
                retryPanel.Visibility = Visibility.Visible;

                if (timer != null)
                {
                    timer.Change(Timeout.Infinite, Timeout.Infinite);
                    timer.Dispose();
                    timer = null;
                }
            }
        }
        #endregion

        #region 定时检查是否已经登录
        /// <summary>
        /// Timer callback, off the UI thread. Code 0 with success finishes the login; 18006 only
        /// logs and keeps polling; 18302 shows the retry panel and stops polling; a null response
        /// does the same; any other code keeps polling. The empty-token check makes callbacks that
        /// are still in flight after OnClosed do nothing.
        /// </summary>
        private void FindAccountId(object obj)
        {
            if (!String.IsNullOrEmpty(_token))
            {
                HttpResponseSingleData<ScanAccountRsp> scanAccountRsp = DataCenterContext.Get<LANBENOR.DataCenter.Service.IHttpAuthorService>().GetScanAccountId(DataCenterContext.CurrentToken.access_token, _token);

                if (scanAccountRsp != null)
                {
                    switch (scanAccountRsp.code)
                    {
                        case 0://登录成功
                            if (scanAccountRsp.success)
                            {
                                // Interlocked.Exchange hands the timer to just one callback, so
                                // the success path runs at most once even when a slow request lets
                                // two ticks overlap.
                                Timer successTimer = Interlocked.Exchange(ref timer, null);
                                if (successTimer != null)
                                {
                                    successTimer.Change(Timeout.Infinite, Timeout.Infinite);
                                    successTimer.Dispose();
                                    // Invoke blocks this pool thread until the UI thread has run
                                    // the call.
                                    this.Dispatcher.Invoke(() => SetLoginSeccess(scanAccountRsp));
                                    LoggerHelper.DefaultLogger.Info("扫码登陆 成功");
                                }
                            }
                            break;
                        case 18006://token 失效
                            LoggerHelper.DefaultLogger.Trace("tokenDownload/home requestToken ：" + _token);
                            break;
                        case 18302://没有绑定扫码账号
                            this.Dispatcher.Invoke(SetBind);
                            // The same take-and-dispose pattern as the success case, so a
                            // concurrent callback finds null and skips disposal.
                            Timer bindTimer = Interlocked.Exchange(ref timer, null);
                            if (bindTimer != null)
                            {
                                bindTimer.Change(Timeout.Infinite, Timeout.Infinite);
                                bindTimer.Dispose();
                            }
                            LoggerHelper.DefaultLogger.Error("没有绑定扫码账号 requestToken ：" + _token);
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // A null response counts as a failed request: show the retry panel and stop
                    // polling.
                    this.Dispatcher.Invoke(SetFail);
                    Timer failTimer = Interlocked.Exchange(ref timer, null);
                    if (failTimer != null)
                    {
                        failTimer.Change(Timeout.Infinite, Timeout.Infinite);
                        failTimer.Dispose();
                    }
                }
            }
        }
        #endregion

        #region 把Bitmap类对象生成BitmapImage对象

        /// <summary>
        /// Bitmap文件生成BitmapImage对象
        /// </summary>
        /// <param name="bitmap">Bitmap文件实例 </param>
        /// <returns>返回BitmapImage对象</returns>
        public static BitmapImage BitmapToBitmapImage(Bitmap bitmap)
        {
            // Encodes the GDI+ bitmap as PNG into memory and decodes it as a WPF image. OnLoad
            // makes EndInit read the whole stream, so the stream can be disposed on return, and
            // Freeze lets the image be used from any thread.
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                ms.Position = 0;
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = ms;
                bitmapImage.EndInit();
                bitmapImage.Freeze();
                return bitmapImage;
            }
        }
        #endregion

        public BitmapImage QrBitmapImage
        {
            get { return (BitmapImage)GetValue(QrBitmapImageProperty); }
            private set { SetValue(QrBitmapImageProperty, value); }
        }

        #region 生成二维码
        /// <summary>
        /// Replaces the loading view with the QR view and encodes the scan URL with medium error
        /// correction.
        /// </summary>
        public  void InitQRCode()
        {
            qrCodeGrid.Visibility = Visibility.Visible;
            loadingGrid.Visibility = Visibility.Collapsed;
            retryPanel.Visibility = Visibility.Collapsed;

            // Example: with _token "abc" the content is _urlTs followed by
            // "/app/download?scanToken=abc".
            string qrContent =  string.Format("{0}/app/download?scanToken={1}",_urlTs, _token);
            using (QRCodeGenerator qrGenerator = new QRCodeGenerator())
            using (var codeData = qrGenerator.CreateQrCode(qrContent, QRCodeGenerator.ECCLevel.M))
            using (QRCode qrcode = new QRCode(codeData))
            {
                // Pixels per QR module: 3, or 4 when the primary screen's horizontal DPI is above
                // 120, so 144 DPI gives 4. The final true argument draws the white quiet zone.
                int appDpi = 3;
                if (PrimaryScreenInfo.DpiX > 120) appDpi = 4;
                Bitmap image = qrcode.GetGraphic(appDpi, System.Drawing.Color.Black, System.Drawing.Color.White, true);

                QrBitmapImage = BitmapToBitmapImage(image);
            }
        }
        #endregion

        /// <summary>
        /// Loads the versioned logo and converts it to a GDI+ bitmap; any load error is swallowed
        /// and null is returned.
        /// </summary>
        private Bitmap TestPicture()
        {
            Bitmap qrImg = null;
            try
            {
                qrImg = BitmapImageToBitmap(new BitmapImage(new Uri(@"pack://application:,,,/Themes/Images/AppDownLoad/AppLogo.png" + Core.CoreConfig.CurrentAppVersion.ToString() + @".png", UriKind.RelativeOrAbsolute)));
            }
            catch (Exception)
            {
            }
            return qrImg;
        }

        //BitmapImage转换为Bitmap
        public static Bitmap BitmapImageToBitmap(BitmapImage bitmapImage)
        {
            // Re-encodes the WPF image as BMP into memory and decodes it with GDI+.
            using (MemoryStream outStream = new MemoryStream())
            {

                BitmapEncoder enc = new BmpBitmapEncoder();

                enc.Frames.Add(BitmapFrame.Create(bitmapImage));

                enc.Save(outStream);

                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(outStream);

                // A GDI+ bitmap built from a stream needs that stream to stay open, so a copy with
                // its own pixels is returned before the stream is disposed.
                return new Bitmap(bitmap);

            }

        }
        /// <summary>
        /// Set just before a close the user starts, so QRCodeWindow_Closing skips its BlockEvent
        /// report.
        /// </summary>
        bool _isClose = false;
        //关闭
        private void image_close_MouseUp(object sender, MouseButtonEventArgs e)
        {
            _isClose = true;

            LoginBuryPointHelper.Instance.SendBuryPoint(
                "关闭",
                BuryPoint_EventType.UI按钮,
                BuryPoint_ActionType.打开,
                string.Empty,
                "扫码登录界面",
                BuryPoint_LogType.UI登录,
                BuryPoint_Color.紫色);

            Close();
        }
        /// <summary>
        /// Shuts down every background source: the render hook, the poll timer and the animation
        /// worker. Clearing _token makes any timer callback already running skip its request.
        /// </summary>
        protected override void OnClosed(EventArgs e)
        {
            CompositionTarget.Rendering -= QRCodeWindow_Loaded;
            if (timer != null)
            {
                timer.Dispose();
            }
            if (_tokenWorker != null)
            {
                _tokenWorker.Dispose();
            }
            timer = null;
            _token = null;
            _tokenWorker = null;
            base.OnClosed(e);
        }
        #region 重新获取Token
        /// <summary>
        /// GetToken disposes any running poll timer before it requests a new scan token, so
        /// repeated retries do not stack timers.
        /// </summary>
        private void bntContinuation_Click(object sender, RoutedEventArgs e)
        {
            GetToken();

            LoginBuryPointHelper.Instance.SendBuryPoint(
                "重新获取TOKEN",
                BuryPoint_EventType.UI按钮,
                BuryPoint_ActionType.打开,
                string.Empty,
                "扫码登录界面",
                BuryPoint_LogType.UI登录,
                BuryPoint_Color.紫色);
        }
        #endregion

        #region
		//启动 token 线程
        BackgroundWorker _tokenWorker;

        int _currentImageIndex = 0;

        bool _isNewImage = false;

        ObservableCollection<BitmapImage> _imageControlCollection;

        /// <summary>
        /// Builds the 35 animation frames, 0.png through 34.png, from application resources. Each
        /// call replaces the whole collection.
        /// </summary>
        public void InitList()
        {
            _imageControlCollection = new ObservableCollection<BitmapImage>();

            for (int i = 0; i < 35; i++)
            {
                string imgUrl = string.Format(@"pack://application:,,,/Themes/Images/AppDownLoad/Appdownload/{0}.png", i);
                var re = new BitmapImage(new Uri(imgUrl));
                _imageControlCollection.Add(re);
            }
        }

        /// <summary>
        /// Runs on a worker thread and only sets the pace: every 150 ms it raises _isNewImage, and
        /// the render handler advances _currentImageIndex. The loop ends when all frames have been
        /// shown, about 5.25 s for 35 frames if rendering keeps up, or when cancelled; the index
        /// goes back to 0 either way.
        /// </summary>
        void _tokenWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_imageControlCollection == null)
            {
                // Builds the frame list on the UI thread through the Dispatcher when it has not
                // been built yet.
                this.Dispatcher.Invoke(LoadImageControl);
            }

            while (_currentImageIndex < _imageControlCollection.Count)
            {
                _isNewImage = true;
                Thread.Sleep(150);

                // 检测到请求取消
                if (_tokenWorker.CancellationPending)
                {
                    _currentImageIndex = 0;
                    e.Cancel = true;
                    break;
                }
            }

            // 播放完成归零
            _currentImageIndex = 0;
        }

        /// <summary>
        /// Runs on the UI thread for each rendered frame and shows at most one new frame per raised
        /// flag, so the worker's 150 ms pace sets the speed, not the render rate.
        /// </summary>
        void QRCodeWindow_Loaded(object sender, EventArgs e)
        {
            if (_isNewImage == true)
            {
                if (_currentImageIndex < _imageControlCollection.Count)
                {
                    frameImage.Source = _imageControlCollection[_currentImageIndex];
                    _currentImageIndex++;
                }

                _isNewImage = false;
            }
        }

        /// <summary>
        /// Starts the animation worker when the window becomes visible, unless it is already
        /// running, and cancels it and rewinds the frame index when the window is hidden.
        /// </summary>
        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {

            bool visibleFlag = true;

            if (e.NewValue is bool)
            {
                bool newVuale = (bool)(e.NewValue);

                if (newVuale == visibleFlag)
                {
                    if (_tokenWorker != null && !_tokenWorker.IsBusy)
                    {
                        _tokenWorker?.RunWorkerAsync();
                    }
                }
                else
                {
                    // 中断刷新图片的线程
                    _tokenWorker?.CancelAsync();
                    _currentImageIndex = 0;
                }
            }
        }

        #endregion
        /// <summary>
        /// Passes _urlAD to the shell, which opens it in the default browser.
        /// </summary>
        private void hyperlink_AppDownLoad_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo(_urlAD));

            LoginBuryPointHelper.Instance.SendBuryPoint(
                "打开AppDownLoad",
                BuryPoint_EventType.UI按钮,
                BuryPoint_ActionType.打开,
                string.Empty,
                "扫码登录界面",
                BuryPoint_LogType.UI登录,
                BuryPoint_Color.紫色);
        }
		//没有绑定扫码账号
		private void SetBind()
		{
			 retryPanel.Visibility=Visibility.Visible;
		}
		//获取不到 token
		private void SetFail()
		{
            retryPanel.Visibility = Visibility.Visible;
		}
        /// <summary>
        /// Dispatcher target the worker uses when the frame list is missing.
        /// </summary>
        private void LoadImageControl()
        {
            InitList();
        }
    }
}
