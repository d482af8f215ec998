// Stand-in for CefSharp.WinForms.ChromiumWebBrowser (not served): a plain WinForms control with no Chromium engine.
// Once its window handle exists it counts as initialized; each load (the first address, Load, Reload) tells
// FrameLoadStart and FrameLoadEnd at once, showing nothing; keys pressed on it go to the KeyboardHandler.
using System;
using System.Windows.Forms;
using CefSharp.Internals;

namespace CefSharp.WinForms
{
    public class ChromiumWebBrowser : Control, IWebBrowser
    {
        private readonly BrowserStandIn _browser;
        private bool _closed;

        public ChromiumWebBrowser(string address)
        {
            Address = address;
            _browser = new BrowserStandIn(Load, CloseBrowser);
        }

        public string Address { get; private set; }

        public bool IsBrowserInitialized { get; private set; }

        public IDisplayHandler DisplayHandler { get; set; }

        public IDownloadHandler DownloadHandler { get; set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public ILifeSpanHandler LifeSpanHandler { get; set; }

        public IKeyboardHandler KeyboardHandler { get; set; }

        public event EventHandler<FrameLoadStartEventArgs> FrameLoadStart;

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public event EventHandler<IsBrowserInitializedChangedEventArgs> IsBrowserInitializedChanged;

        public void RegisterJsObject(string name, object objectToBind, bool camelCaseJavascriptNames = true)
        {
            // The object is only stored and never reaches any script; CefSharp binds it so the
            // page's JavaScript can call it.
            _browser.BoundObjects[name] = objectToBind;
        }

        public IBrowser GetBrowser() => IsBrowserInitialized ? _browser : null;

        public void Load(string url)
        {
            Address = url;
            // The events come from this control's own UI thread with HTTP status 0 and nothing
            // fetched; CefSharp raises them on the CEF UI thread, not the application's, as a real
            // page loads.
            if (IsBrowserInitialized && !_closed)
                BeginInvoke(new Action(() => RaiseLoad(url)));
        }

        private void RaiseLoad(string url)
        {
            _browser.Frame.Url = url;
            FrameLoadStart?.Invoke(this, new FrameLoadStartEventArgs(_browser, _browser.Frame));
            FrameLoadEnd?.Invoke(this, new FrameLoadEndEventArgs(_browser, _browser.Frame, 0));
        }

        private void CloseBrowser(bool forceClose)
        {
            if (_closed)
                return;
            _closed = true;
            LifeSpanHandler?.DoClose(this, _browser);
            LifeSpanHandler?.OnBeforeClose(this, _browser);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (IsBrowserInitialized)
                return;
            IsBrowserInitialized = true;
            LifeSpanHandler?.OnAfterCreated(this, _browser);
            IsBrowserInitializedChanged?.Invoke(this, new IsBrowserInitializedChangedEventArgs(true));
            Load(Address);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (KeyboardHandler == null || !IsBrowserInitialized)
                return;
            var modifiers = (e.Shift ? CefEventFlags.ShiftDown : 0) | (e.Control ? CefEventFlags.ControlDown : 0) | (e.Alt ? CefEventFlags.AltDown : 0);
            bool isKeyboardShortcut = false;
            if (KeyboardHandler.OnPreKeyEvent(this, _browser, KeyType.RawKeyDown, e.KeyValue, 0, modifiers, e.Alt, ref isKeyboardShortcut)
                || KeyboardHandler.OnKeyEvent(this, _browser, KeyType.RawKeyDown, e.KeyValue, 0, modifiers, e.Alt))
                e.Handled = true;
        }
    }
}
