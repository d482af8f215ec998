/*
 * A 1000×700 window whose whole content is an embedded browser with custom display, download and
 * context-menu handlers. Callers get one shared instance through GetWindow and point it at a page
 * with SetData or SetAdvisorUrl. Closing it raises RefreshCare and clears the shared instance, so
 * the next GetWindow builds a fresh window.
 */
using System.Windows;
using CefSharp.Wpf;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 资讯/公告/研报详情窗口：内嵌浏览器打开给定网址
    /// </summary>
    public class CareDetailWindowNew : Window
    {
        private readonly ChromiumWebBrowser _browser = new ChromiumWebBrowser();

        public CareDetailWindowNew()
        {
            Width = 1000;
            Height = 700;
            _browser.DisplayHandler = new DisplayHandler();
            _browser.DownloadHandler = new DownLoadHandler();
            _browser.MenuHandler = new MenuHandler();
            Content = _browser;
        }

        /// <summary>
        /// 打开网址
        /// </summary>
        private static CareDetailWindowNew current;

        /// <summary>
        /// 关闭时引发：看过的关注消息需要刷新
        /// </summary>
        public event System.Action RefreshCare;

        /// <summary>
        /// 共用的一个窗口，关闭后再取会新建
        /// </summary>
        public static CareDetailWindowNew GetWindow()
        {
            if (current == null)
            {
                current = new CareDetailWindowNew();
                // A closed WPF window cannot be shown again, so the static reference is dropped as
                // soon as the window closes.
                current.Closed += (s, e) => current = null;
            }
            return current;
        }

        protected override void OnClosed(System.EventArgs e)
        {
            base.OnClosed(e);
            RefreshCare?.Invoke();
        }

        /// <summary>
        /// 打开圈子（关注组或投顾圈）详情页
        /// </summary>
        public void SetData(string circleId)
        {
            // circleId is URL-escaped and a null id becomes an empty value, so "a b" gives
            // ?circleId=a%20b.
            SetAdvisorUrl($"{LANBENOR.Core.ServerConfigHandler.Instance.AdvisorDetailUrl}?circleId={System.Uri.EscapeDataString(circleId ?? string.Empty)}");
        }

        public void SetAdvisorUrl(string url)
        {
            _browser.Load(url);
        }
    }
}
