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
        public void SetAdvisorUrl(string url)
        {
            _browser.Load(url);
        }
    }
}
