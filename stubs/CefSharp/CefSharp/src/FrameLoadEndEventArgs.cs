// Stand-in for CefSharp's FrameLoadEndEventArgs (not served): a frame finished loading Url.
using System;

namespace CefSharp
{
    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(IBrowser browser, IFrame frame, int httpStatusCode)
        {
            Browser = browser;
            Frame = frame;
            Url = frame.Url;
            HttpStatusCode = httpStatusCode;
        }

        public IBrowser Browser { get; }

        public IFrame Frame { get; }

        public string Url { get; }

        public int HttpStatusCode { get; }
    }
}
