/*
 * Hosts a Chromium browser that runs a third-party login page and captures its result. The
 * constructor builds the login address around the URL-encoded callback, exposes three script
 * objects and custom handlers, and hooks FrameLoadEnd. When a finished load's URL contains
 * login.do and the configured pattern matches that URL, the page text is parsed as JSON into
 * CodeMdl and the window closes. A pt-entry.do URL closes it with no result.
 */
using LANBENOR.ControlsLibrary;
using LANBENOR.DataCenter;
using LANBENOR.Launcher.UserControls;
using LANBENOR.Utility;
using CefSharp;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using LANBENOR.Core;
using LANBENOR.Model;
using LANBENOR.Model.ComponetModel;
using System.Net;
using System.Text.RegularExpressions;

namespace LANBENOR.App.UserControls.Login
{
    /// <summary>
    /// TentcentWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TentcentWindow : AIWindow
    {
        //腾讯的Url
        string _tentcentUrl = Singleton<ServerConfigHandler>.Instance.DefaultThridPartServer + "/loginThirdYc.do?flag=" + "mile";
        //解析Html代码的正则表达式
        string _rexHtmlContent = Singleton<ServerConfigHandler>.Instance.DefaultThridPartRexServer + "<code>(?<code>([\\s\\S])*)</code>";

        /// <summary>
        /// Once a finished load neither closes the window nor matches, this turns false and every
        /// later FrameLoadEnd is ignored.
        /// </summary>
        bool _isLoad = true;

        public bool isOpen = true;

        public TentcentWindow()
        {
            InitializeComponent();

            // Encoding the callback URL keeps its own ? and = characters from splitting the outer
            // query string.
            string atoString = WebUtility.UrlEncode(_tentcentUrl);

            string address = string.Format("{0}?at={1}&returnJson=true&isChina=true", CoreConfig.ThridPartLogin, atoString);

            browser.Address = address;
            // 注册到DataCenterContext.cs中静态属性CefLoginInfo，注意property类中加上 [JsObject]标签
            browser.RegisterJsObject("cefLoginInfo", DataCenterContext.CefLoginInfo, true);

            // Each registered object appears in the page as a JavaScript global under the given
            // name.
            browser.RegisterJsObject("boundObj", new BoundObject(), true);
            browser.RegisterJsObject("systemInfo", new SystemInfo(), true);

            browser.DisplayHandler = new DisplayHandler();
            browser.DownloadHandler = new DownLoadHandler();
            browser.MenuHandler = new MenuHandler();

            browser.FrameLoadEnd += ChromiumWebBrowser_FrameLoadEnd;
            browser.FrameLoadStart += ChromiumWebBrowser_FrameLoadStart1;


            Closing += TentcentWindow_Closing;
            LoginBuryPointHelper.Instance.SendBuryPoint("", BuryPoint_EventType.UI页面, BuryPoint_ActionType.打开, "", "腾讯third页面", BuryPoint_LogType.UI登录, BuryPoint_Color.紫色);
        }

        public TentcentResultModel CodeMdl { get; set; }

        private void TentcentWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            LoginBuryPointHelper.Instance.SendBuryPoint(
                BuryPoint_SpecialEmployee.BlockEvent.ToString(),
                BuryPoint_EventType.UI按钮,
                BuryPoint_ActionType.打开,
                string.Empty,
                "腾讯third页面",
                BuryPoint_LogType.UI登录,
                BuryPoint_Color.紫色);
        }

        private void ChromiumWebBrowser_FrameLoadStart1(object sender, FrameLoadStartEventArgs e)
        {
        }

        /// <summary>
        /// Raised on a CefSharp thread, not the UI thread, so window changes go through the
        /// Dispatcher.
        /// </summary>
        async private void ChromiumWebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
        {
            if (_isLoad)
            {
                string strUrl = e.Url;
                if (strUrl.Contains(@"pt-entry.do"))
                {
                    this.Dispatcher.Invoke(CloseWinow);
                    return;
                }

                if (strUrl.Contains(@"login.do") && !String.IsNullOrEmpty(GetHtmlResult(strUrl)))
                {
                    // Height 0 hides the window from view while the result page's text is read.
                    this.Dispatcher.Invoke(InitHeight);
                    string strText = await browser.GetBrowser().MainFrame.GetTextAsync();
                    this.Dispatcher.Invoke(() =>
                    {
                        // CodeMdl is filled before CloseWinow runs, so it is already set when the
                        // window closes.
                        CodeMdl = Utility.JsonHelper.FromJson<TentcentResultModel>(strText);
                    });
                    this.Dispatcher.Invoke(CloseWinow);
                    return;
                }
            }
            _isLoad = false;
        }

        // 获取Html代码
        private string GetHtmlResult(string context)
        {
            // Returns the trimmed code group of the first match whose group is not blank, or an
            // empty string when there is none.
            string result = string.Empty;
            Regex reg = new Regex(_rexHtmlContent,
                RegexOptions.Multiline | RegexOptions.IgnoreCase);
            var matches = reg.Matches(context);
            foreach (Match match in matches)
            {
                string strTemp = match.Groups["code"].Value.Trim();
                if (strTemp.Length != 0)
                {
                    result = strTemp;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// explanation: 用于窗口关闭后把状态写回父窗口
        /// </summary>
        private void TentcentWindow_Closed(object sender, EventArgs e)
        {
            isOpen = false;
        }

        private void CloseWinow()
        {
            try
            {
                // Setting DialogResult closes the window. It throws when the window was not shown
                // as a dialog, and the empty catch absorbs that.
                this.DialogResult = false;
            }
            catch { }
        }

        private void InitHeight()
        {
            this.Height = 0;
        }
    }

}
