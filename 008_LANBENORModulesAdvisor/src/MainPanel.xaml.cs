/*
 * Hosts a web page inside a WPF module panel through a CefSharp browser wrapped in a
 * WindowsFormsHost. The constructor builds the browser at once. The same builder runs again
 * whenever the server configuration reports a changed advisor server, replacing the browser, its
 * script-bound objects and its handlers. The content grid stays hidden until a frame finishes
 * loading. Load, key and socket events are passed through the Dispatcher before they touch the
 * browser or the grid, and the constructor's subscriptions are removed in OnModuleClosing.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using LANBENOR.Model;
using LANBENOR.Utility;
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;


namespace LANBENOR.Modules.Advisor
{
    /// <summary>
    /// MainPanel.xaml 的交互逻辑
    /// </summary>
    public partial class MainPanel : AIModuleBase
    {
        private ChromiumWebBrowser browser;
        /// <summary>
        /// Object that page script sees as boundObj. It carries the module id and the current
        /// singleton id, and every browser rebuild creates a new one.
        /// </summary>
        private BoundObject bridge;
        private string windowId;


        public MainPanel(ModuleIdEnum moduleId, string windowId)
            : base(moduleId)
        {
            this.windowId = windowId;
            InitializeComponent();
            // The method group resolves to the two-argument overload, which checks the update
            // before rebuilding.
            ServerConfigHandler.Instance.OnServerUpdated += Instance_OnServerUpdated;
            SocketFactory.DefaultSocket.RegisterOnConnectChanged(this.InstanceId,
             Socket_ConnectingChanged);
            // Builds the first browser immediately, so browser and bridge are non-null before
            // Loaded or SetSingletonID can run.
            Instance_OnServerUpdated();

            // Removing the handler first keeps a single subscription even if this ran twice.
            this.Loaded -= MainPanel_Loaded;
            this.Loaded += MainPanel_Loaded;
        }

        private void MainPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // On the first Loaded the browser is usually not initialized yet, so in practice the
            // script runs on later Loaded events.
            if (browser != null && browser.IsBrowserInitialized)
            {

                // Calls functions that the loaded page itself must define.
                string jsurl = @"
                    if (isChangeModule()) {
                        setAllTitleUl();
                    }";
                browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync(jsurl);
            }
        }

        private void Instance_OnServerUpdated()
        {
            // Each call creates a fresh browser; the previous one is only detached from the grid
            // below.
            browser = new ChromiumWebBrowser(ServerConfigHandler.Instance.AdvisorUrl);
            browser.RegisterJsObject("cefLoginInfo", DataCenterContext.CefLoginInfo, true);
            browser.RegisterJsObject("cefSysInfo", new SystemInfo(), true);
            bridge = new BoundObject()
            {
                ModuleId = base.ModuleId,
                SingletonID = windowId
            };
            browser.RegisterJsObject("boundObj", bridge, true);
            browser.DisplayHandler = new DisplayHandler();
            browser.DownloadHandler = new DownLoadHandler();
            browser.MenuHandler = new MenuHandler();
            browser.FrameLoadEnd -= Browser_FrameLoadEnd;
            browser.FrameLoadEnd += Browser_FrameLoadEnd;

            browser.LifeSpanHandler = new CefLifeHandler(Dispatcher);

            var cefkeyObj = new CEFKeyBoardHander();
            cefkeyObj.PreKeyAction -= CefkeyObj_PreKeyAction;
            cefkeyObj.PreKeyAction += CefkeyObj_PreKeyAction;
            browser.KeyboardHandler = cefkeyObj;

            var host = new WindowsFormsHost();
            host.Child = browser;
            // Clearing the grid removes the previous host, so only the newest browser is shown.
            ContentGrid.Children.Clear();
            ContentGrid.Children.Add(host);
            // Browser_FrameLoadEnd makes the grid visible again, so the control is not shown while
            // it loads.
            ContentGrid.Visibility = Visibility.Hidden;
            DefaultFocusedElement = host;
        }

        protected override void OnModuleClosing(PluginOperEventArgs e)
        {
            ServerConfigHandler.Instance.OnServerUpdated -= Instance_OnServerUpdated;
            SocketFactory.DefaultSocket.UnRegisterOnConnectChanged(this.InstanceId);
            base.OnModuleClosing(e);
        }
        private void Instance_OnServerUpdated(object o, string ret)
        {
            var serverConfig = ServerConfigHandler.Instance.ServerConfigInfo;
            // Only a change of the advisor server triggers a rebuild; other configuration updates
            // are ignored.
            if (serverConfig.IsAdvisorServerUpdated)
            {
                // Rebuilding creates WPF and WinForms controls, so it is queued on the panel's
                // Dispatcher.
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    Instance_OnServerUpdated();
                }));
            }
        }



        //设置新的模块id
        public override void SetSingletonID(string singletonId)
        {
            base.SetSingletonID(singletonId);
            this.windowId = singletonId;
            // Keeps the script-visible id in step with the module; this relies on the constructor
            // having created the bridge.
            bridge.SingletonID = singletonId;
        }

        private void Browser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            // CefSharp raises FrameLoadEnd once per frame and off the UI thread, so the first
            // finished frame, even a sub-frame, makes the grid visible.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                ContentGrid.Visibility = Visibility.Visible;
            }));
        }

        //模块关闭
        protected override void OnModuleClosed(RoutedEventArgs e)
        {
            if (browser != null && browser.IsBrowserInitialized)
            {
                // Passing false asks for a normal close that lets the page's unload handlers run,
                // instead of a forced close.
                browser?.GetBrowser()?.CloseBrowser(false);

            }
        }


        public override void BuryPointShowMsg()
        {
        }

        private void CefkeyObj_PreKeyAction(int key, CefEventFlags cefEvent)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                // Acts only for the Control and Alt (Menu) keys, key codes 91 and 92, and the
                // Right arrow. Any other key leaves the page's keypress handling as it is.
                if (key == (int)System.Windows.Forms.Keys.ControlKey || key == (int)System.Windows.Forms.Keys.LControlKey || key == (int)System.Windows.Forms.Keys.RControlKey ||
                    key == (int)System.Windows.Forms.Keys.Menu || key == (int)System.Windows.Forms.Keys.LMenu || key == (int)System.Windows.Forms.Keys.RMenu ||
                    key == 91 || key == 92 || key == (int)System.Windows.Forms.Keys.Right)
                {
                    // If Control, Alt, or a left or right location flag is set, the page's
                    // onkeypress handler clears returnValue; otherwise it sets returnValue to
                    // true. Each qualifying key press overwrites the handler installed by the
                    // previous one.
                    if ((cefEvent & CefEventFlags.ControlDown) == CefEventFlags.ControlDown ||
                        (cefEvent & CefEventFlags.AltDown) == CefEventFlags.AltDown ||
                        (cefEvent & CefEventFlags.IsLeft) == CefEventFlags.IsLeft ||
                        (cefEvent & CefEventFlags.IsRight) == CefEventFlags.IsRight)
                    {
                        string jsurl = "document.onkeypress = function (event) {  event.returnValue = false; event.preventDefault; }";
                        browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync(jsurl);
                    }
                    else
                    {
                        string jsurl = "document.onkeypress = function (event) {  event.returnValue = true; event.preventDefault; }";
                        browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync(jsurl);
                    }
                }
            }));
        }

        //断网重连后重新加载平台，加载平台内部链接用到的sts生成日志
        private void Socket_ConnectingChanged(object sender, ConnectStatus e)
        {
            // Only RECONNECT triggers a reload; every other status is ignored.
            if (e == ConnectStatus.RECONNECT)
            {
                this.Dispatcher.BeginInvoke(new Action(() =>
                {
                    if (browser != null && browser.IsBrowserInitialized)
                    {
                        // Requests the page again once the connection returns. The log line below
                        // is written even when the browser was not ready.
                        browser.GetBrowser()?.Reload();
                    }
                    LoggerHelper.Logger.Info($"AIME{base.ModuleId}因网络波动重新加载，重新生成sts");
                }));
            }
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {
        }
    }
}
