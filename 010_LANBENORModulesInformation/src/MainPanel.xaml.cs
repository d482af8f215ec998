/*
 * Hosts a Chromium browser in a WPF module panel that shows the information page from the server
 * config URL. The constructor subscribes to server config updates and socket connection changes,
 * then builds the browser. A news-server update rebuilds the browser, and a socket reconnect
 * reloads it. The grid stays hidden until a frame finishes loading; it is then shown and the page
 * is given the current version. A key press is first checked against the page and reaches the
 * shared keyboard handler only when no page text box has focus.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.Core.CustomSockets;
using LANBENOR.DataCenter;
using CefSharp;
using CefSharp.WinForms;
using System;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using LANBENOR.Model;
using LANBENOR.Utility;
using LANBENOR.Core;

namespace LANBENOR.Modules.Information
{
    /// <summary>
    /// 信息面板
    /// </summary>
    public partial class MainPanel : AIModuleBase
    {
        private ChromiumWebBrowser _browser;
        private string _singleWindowId;

        public MainPanel(ModuleIdEnum moduleId, string windowId) : base(moduleId)
        {
            _singleWindowId = windowId;
            InitializeComponent();
            Singleton<ServerConfigHandler>.Instance.OnServerUpdated += ServerConfigHandler;
            SocketFactory.DefaultSocket.RegisterOnConnectChanged(InstanceId, IMConnectStatusHandler);
            InitBrowser();
        }

        private void InitBrowser()
        {
            // Each call builds a new browser from the current URL, and the grid is cleared below
            // so the new host replaces any earlier one.
            _browser = new ChromiumWebBrowser(Singleton<ServerConfigHandler>.Instance.InformationUrl);
            _browser.RegisterJsObject("Env", DataCenterContext.CefLoginInfo);
            var boundObject = new BoundObject { ModuleId = this.ModuleId, SingletonID = _singleWindowId };
            _browser.RegisterJsObject("Script",boundObject);
            _browser.RegisterJsObject("SystemInfo",new SystemInfo());
            _browser.DisplayHandler = new DisplayHandler();
            _browser.MenuHandler = new MenuHandler();
            _browser.DownloadHandler = new DownLoadHandler();
            // Removing the handler before adding it keeps OnLoadEnd from being attached twice.
            _browser.FrameLoadEnd -= OnLoadEnd;
            _browser.FrameLoadEnd += OnLoadEnd;
            _browser.LifeSpanHandler = new CefLifeHandler(Dispatcher);
            var keyboardHander = new CEFKeyBoardHander();
            keyboardHander.PreKeyAction -= WebPreviewKeyDownHandler;
            keyboardHander.PreKeyAction += WebPreviewKeyDownHandler;
            _browser.KeyboardHandler = keyboardHander;
            var webHost = new WindowsFormsHost();
            webHost.Child = _browser;
            ContentGrid.Children.Clear();
            ContentGrid.Children.Add(webHost);
            // The grid stays hidden until OnLoadEnd shows it, so the page is not seen before it
            // has loaded.
            ContentGrid.Visibility = Visibility.Hidden;
            DefaultFocusedElement = webHost;
        }

        private void ServerConfigHandler(object send, string msg)
        {
            // Updates that do not change the news server leave the existing browser as it is.
            if (Singleton<ServerConfigHandler>.Instance.ServerConfigInfo.IsNewsServerUpdated)
            {
                // InitBrowser touches WPF elements, so it runs through the dispatcher rather than
                // on the thread that raised the event.
                Dispatcher.BeginInvoke(new Action(InitBrowser));
            }
        }

        private void OnLoadEnd(object send, FrameLoadEndEventArgs e)
        {
            // CefSharp raises FrameLoadEnd off the UI thread, so showing the grid is queued on the
            // dispatcher.
            Dispatcher.BeginInvoke(new Action(ShowPanelAndTellJsVersionInfo));
        }

        protected override void OnModuleClosed(RoutedEventArgs e)
        {
            Singleton<ServerConfigHandler>.Instance.OnServerUpdated -= ServerConfigHandler;
            SocketFactory.DefaultSocket.UnRegisterOnConnectChanged(InstanceId);
            // The underlying browser is only available once initialization has finished.
            if (_browser != null && _browser.IsBrowserInitialized)
            {
                _browser?.GetBrowser()?.CloseBrowser(false);
            }
        }

        public override void BuryPointShowMsg()
        {

        }

        private void WebPreviewKeyDownHandler(int keyCode, CefEventFlags m_ModifierKeys)
        {
            Dispatcher.BeginInvoke(new Action(async () =>
            {
                var script = "IsTextBoxFocuesed()";
                // The page function reports whether one of its text boxes has focus; the result is
                // null if there is no browser or main frame.
                var evaluateScriptAsync = _browser.GetBrowser()?.MainFrame?.EvaluateScriptAsync(script);
                if (evaluateScriptAsync != null)
                {
                    var taskResult = await evaluateScriptAsync;
                    // When the page has a focused text box, the key stays with the page and is not
                    // passed on as a shortcut.
                    if (taskResult?.Result is bool && (bool)taskResult.Result) return;
                }
                KeyboardWizardHandlerEx.WebPreviewKeyDownHandler(keyCode, m_ModifierKeys);
            }));
        }

        private void IMConnectStatusHandler(object send, ConnectStatus msg)
        {
            // Only a change to Connected leads to a reload; other status changes are ignored.
            if (ConnectStatus.Connected == msg)
            {
                Dispatcher.BeginInvoke(new Action(RefreshBrowserOnSocketConnected));
            }
        }

        public override void OnCrosslinkedMsg(IMessage msg)
        {

        }

        private void ShowPanelAndTellJsVersionInfo()
        {
            ContentGrid.Visibility = Visibility.Visible;
            // The version is placed into the call as it is, without quotes, so the page receives
            // its text as a script expression.
            var script = "SetVersionInfo(" + (Singleton<UpdateHandler>.Instance.Updater.CurrentVersion.ToString() ?? "0") + ");";
            _browser.GetBrowser().MainFrame.ExecuteJavaScriptAsync(script);
        }

        private void RefreshBrowserOnSocketConnected()
        {
            if (_browser != null && _browser.IsBrowserInitialized)
            {
                // Passing false reloads the page without ignoring the cache.
                _browser.GetBrowser()?.Reload(false);
            }
            LoggerHelper.Logger.Info(string.Format("信息面板回滚的情况下，Socket重连刷新面板。{0}", ModuleId));
        }
    }
}
