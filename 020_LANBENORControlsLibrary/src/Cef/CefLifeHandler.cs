/*
 * Supplies CefSharp's browser lifespan callbacks: the creation and pre-close notifications take no
 * action, and DoClose returns false so the browser closes in the default way. The host Dispatcher
 * is kept from construction for the handler's lifetime.
 */
using System.Windows.Threading;
using CefSharp;

namespace LANBENOR.ControlsLibrary
{
    /// <summary>
    /// 浏览器生命周期处理；Dispatcher 为宿主界面的调度器
    /// </summary>
    public class CefLifeHandler : ILifeSpanHandler
    {
        private readonly Dispatcher _dispatcher;

        public CefLifeHandler(Dispatcher dispatcher)
        {
            _dispatcher = dispatcher;
        }

        public void OnAfterCreated(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }

        /// <summary>
        /// 返回 false：让浏览器照常关闭
        /// </summary>
        public bool DoClose(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
            return false;
        }

        public void OnBeforeClose(IWebBrowser chromiumWebBrowser, IBrowser browser)
        {
        }
    }
}
