/*
 * Hosts a browser page for WeChat QR-code sign-in and watches its navigation to decide when the
 * dialog ends. The constructor builds the sign-in URL from the configured redirect address,
 * exposes three script objects and several handlers to the page, and subscribes to frame-load
 * events. Only the first completed load is inspected. A URL containing "errors" closes the dialog.
 * A URL containing "code" collapses the window, pulls the code out with the configured regular
 * expression, reads the page text, and then either reports success and closes, or, when
 * DataCenterContext.IsIMLocked() is true, only posts the page text.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Launcher.UserControls;
using LANBENOR.Model;
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using LANBENOR.Utility;
using LANBENOR.Model.ComponetModel;
using LANBENOR.Core;
using System.Net;
using System.Windows;

namespace LANBENOR.App.UserControls.Login
{
    /// <summary>
    /// WechatWindow.xaml 的交互逻辑
    /// </summary>
    public partial class WechatWindow
    {
        /// <summary>
        /// 扫码返回Code
        /// </summary>
        private TentcentResultModel codeMdl;

        /// <summary>
        /// 登录回调地址
        /// </summary>
        private string RedirectUri = Singleton<ServerConfigHandler>.Instance.DefaultThridPartServer + "";

        /// <summary>
        /// 提取Code的正则
        /// </summary>
        private string WechatRegexPattern = Singleton<ServerConfigHandler>.Instance.DefaultThridPartRexServer + "";

        /// <summary>
        /// 扫码返回Code
        /// </summary>
        public TentcentResultModel CodeMdl
        {
            get { return codeMdl; }
            set { codeMdl = value; }
        }
        /// <summary>
        /// 初始化微信扫码窗口，主程序调用
        /// </summary>
        public WechatWindow()
        {
            InitializeComponent();

            // The redirect address is URL-encoded so that its own query characters do not split
            // the outer query string.
            string url = WebUtility.UrlEncode(RedirectUri);
            // Placeholder {0} receives the encoded redirect address and {1} receives the host
            // name.
            string source = string.Format(@"http://openapi.{1}/wx/?appid=YOUR_APP_ID&redirect_uri={0}&lang=zh_CN", url, "service.example");

            Browser.Address = source;
            Browser.RegisterJsObject("LANBENORLogin", DataCenterContext.CefLoginInfo);
            Browser.RegisterJsObject("userinfo", new BoundObject());
            Browser.RegisterJsObject("sysinfo", new SystemInfo());
            Browser.DisplayHandler = new DisplayHandler();
            Browser.DownloadHandler = new DownLoadHandler();
            Browser.MenuHandler = new MenuHandler();
            Browser.FrameLoadEnd += ChromeFrameLoadEnd;
            Browser.FrameLoadStart += ChromeFrameLoadStart;
            // Closing is wired to the CancelEventArgs overload, so closing the window only logs a
            // browser-closed event and never cancels the close.
            this.Closing += ChromeFrameLoadEnd;
            LoginBuryPointHelper.Instance.SendBuryPoint(string.Empty, BuryPoint_EventType.微信登录, BuryPoint_ActionType.弹出微信登录页, string.Empty, "网页", BuryPoint_LogType.用户主动, BuryPoint_Color.灰色);
        }

        private void ChromeFrameLoadEnd(object sender, System.ComponentModel.CancelEventArgs e)
        {
            LoginBuryPointHelper.Instance.SendBuryPoint("弹出微信登录页>>浏览器关闭", BuryPoint_EventType.浏览器执行事件, BuryPoint_ActionType.弹出微信登录页, string.Empty, "网页", BuryPoint_LogType.用户主动, BuryPoint_Color.灰色);
        }

        private void ChromeFrameLoadStart(object sender, CefSharp.FrameLoadStartEventArgs e)
        {
        }

        /// <summary>
        /// This flag lets only the first completed frame load be processed. The "errors" branch
        /// returns before clearing it, so a later load can still be inspected after that branch
        /// runs.
        /// </summary>
        bool canRead = true;

        /// <summary>
        /// UI work is pushed through Dispatcher.Invoke because this event can arrive off the UI
        /// thread.
        /// </summary>
        private async void ChromeFrameLoadEnd(object sender, CefSharp.FrameLoadEndEventArgs e)
        {

            if (canRead)
            {
                var url = e.Url;

                if (url.Contains("errors"))//用户取消登录
                {
                    Dispatcher.Invoke(() =>
                    {
                        CloseWeChatLoginWindow();
                    });
                    return;
                }

                if (url.Contains("code"))//微信登录成功
                {
                    Dispatcher.Invoke(() =>
                    {
                        // Setting the height to zero hides the window without closing it, so the
                        // browser stays alive for the page-text read below.
                        HideWindow();
                    });

                    // The code is extracted here only to check that it is non-empty; it is
                    // extracted again for the report.
                    if (!string.IsNullOrEmpty(GetCode(url)))
                    {
                        var html = await Browser.GetBrowser().MainFrame.GetTextAsync();
                        Dispatcher.Invoke(() =>
                        {
                            if (!DataCenterContext.IsIMLocked())
                            {
                                LoginBuryPointHelper.Instance.SendBuryPoint("微信登录成功", BuryPoint_EventType.微信登录事件, BuryPoint_ActionType.微信登录成功, html, "code=" + GetCode(url), BuryPoint_LogType.用户主动, BuryPoint_Color.灰色);
                                CloseWeChatLoginWindow();
                            }
                            else
                            {
                                // In the locked case the window is not closed and stays collapsed
                                // at zero height.
                                DataCenterContext.PostBuryPointInfo("微信登录监听>>登录被锁住", html);
                            }
                        });
                    }
                }

                canRead = false;
            }
        }

        /// <summary>
        /// Returns the last non-empty "code" group found in the text, or an empty string when
        /// nothing matches. For example, two matches yielding "a1" and then "b2" return "b2".
        /// </summary>
        private string GetCode(string parameters)
        {
            var code = string.Empty;

            var regStr = WechatRegexPattern;
            var reg = new Regex(regStr, RegexOptions.IgnoreCase | RegexOptions.Multiline);

            foreach (Match d in reg.Matches(parameters))
            {
                // The configured pattern must define a group named "code"; otherwise Value is
                // empty and the result stays empty.
                var match = d.Groups["code"].Value.Trim();

                if (match.Length != 0)
                {
                    code = match;
                }
            }
            return code;
        }

        /// <summary>
        /// 关闭登录窗口
        /// </summary>
        private void CloseWeChatLoginWindow()
        {
            try
            {
                // Assigning DialogResult closes a window shown with ShowDialog. It throws if the
                // window was not shown that way, and the catch discards that exception.
                this.DialogResult = false;
            }
            catch { }
        }


        /// <summary>
        /// 隐藏窗口
        /// </summary>
        private void HideWindow()
        {
            this.Height = 0;
        }
    }
}
