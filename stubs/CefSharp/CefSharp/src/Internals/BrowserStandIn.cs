// Part of the CefSharp stand-in (not served): the browser behind a stand-in control. No Chromium engine: loads and
// reloads go back to the control, which tells its frame-load events; it keeps the objects bound for JavaScript.
using System;
using System.Collections.Generic;

namespace CefSharp.Internals
{
    public sealed class BrowserStandIn : IBrowser
    {
        private readonly Action<string> _load;
        private readonly Action<bool> _close;

        public BrowserStandIn(Action<string> load, Action<bool> close)
        {
            _load = load;
            _close = close;
        }

        public FrameStandIn Frame { get; } = new FrameStandIn();

        public IFrame MainFrame => Frame;

        /// <summary>
        /// Objects registered for JavaScript by name (the last registration of a name wins).
        /// </summary>
        public IDictionary<string, object> BoundObjects { get; } = new Dictionary<string, object>();

        public void CloseBrowser(bool forceClose) => _close(forceClose);

        public void Reload(bool ignoreCache = false) => _load(Frame.Url);

        /// <summary>
        /// Loads finish at once in the stand-in, so there is never one to stop.
        /// </summary>
        public void StopLoad()
        {
        }
    }
}
