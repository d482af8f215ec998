// Stand-in for CefSharp's FrameLoadStartEventArgs (not served): a frame starts loading Url.
using System;

namespace CefSharp
{
    public class FrameLoadStartEventArgs : EventArgs
    {
        public FrameLoadStartEventArgs(IBrowser browser, IFrame frame)
        {
            Browser = browser;
            Frame = frame;
            Url = frame.Url;
        }

        public IBrowser Browser { get; }

        public IFrame Frame { get; }

        public string Url { get; }
    }
}
