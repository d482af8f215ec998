// Stand-in for CefSharp.Wpf.ChromiumWebBrowser (not served): a plain WPF control with no Chromium engine; it shows the
// address as text. Once loaded it counts as initialized; each load (Address, Load, Reload) tells FrameLoadStart and
// FrameLoadEnd at once, showing nothing; keys pressed on it go to the KeyboardHandler.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CefSharp.Internals;

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : ContentControl, IWebBrowser
    {
        private readonly BrowserStandIn _browser;
        private string _address;
        private bool _closed;

        public ChromiumWebBrowser()
        {
            _browser = new BrowserStandIn(Load, CloseBrowser);
            Loaded += OnLoaded;
        }

        public string Address
        {
            get { return _address; }
            set { Load(value); }
        }

        public bool IsBrowserInitialized { get; private set; }

        public IDisplayHandler DisplayHandler { get; set; }

        public IDownloadHandler DownloadHandler { get; set; }

        public IContextMenuHandler MenuHandler { get; set; }

        public ILifeSpanHandler LifeSpanHandler { get; set; }

        public IKeyboardHandler KeyboardHandler { get; set; }

        public event EventHandler<FrameLoadStartEventArgs> FrameLoadStart;

        public event EventHandler<FrameLoadEndEventArgs> FrameLoadEnd;

        public void RegisterJsObject(string name, object objectToBind, bool camelCaseJavascriptNames = true)
        {
            // The object is only stored and never reaches any script; CefSharp binds it so the
            // page's JavaScript can call it.
            _browser.BoundObjects[name] = objectToBind;
        }

        public IBrowser GetBrowser() => IsBrowserInitialized ? _browser : null;

        public void Load(string url)
        {
            _address = url;
            Content = url;
            // The events come from this control's Dispatcher with HTTP status 0 and nothing
            // fetched; CefSharp raises them on the CEF UI thread, not the WPF one, as a real page
            // loads.
            if (IsBrowserInitialized && !_closed)
                Dispatcher.BeginInvoke(new Action(() => RaiseLoad(url)));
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

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (IsBrowserInitialized)
                return;
            IsBrowserInitialized = true;
            LifeSpanHandler?.OnAfterCreated(this, _browser);
            if (_address != null)
                Load(_address);
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (KeyboardHandler == null || !IsBrowserInitialized)
                return;
            var key = e.Key == Key.System ? e.SystemKey : e.Key;
            var modifiers = Keyboard.Modifiers;
            var flags = ((modifiers & ModifierKeys.Shift) != 0 ? CefEventFlags.ShiftDown : 0)
                | ((modifiers & ModifierKeys.Control) != 0 ? CefEventFlags.ControlDown : 0)
                | ((modifiers & ModifierKeys.Alt) != 0 ? CefEventFlags.AltDown : 0);
            int keyCode = KeyInterop.VirtualKeyFromKey(key);
            bool isSystemKey = e.Key == Key.System;
            bool isKeyboardShortcut = false;
            if (KeyboardHandler.OnPreKeyEvent(this, _browser, KeyType.RawKeyDown, keyCode, 0, flags, isSystemKey, ref isKeyboardShortcut)
                || KeyboardHandler.OnKeyEvent(this, _browser, KeyType.RawKeyDown, keyCode, 0, flags, isSystemKey))
                e.Handled = true;
        }
    }
}
