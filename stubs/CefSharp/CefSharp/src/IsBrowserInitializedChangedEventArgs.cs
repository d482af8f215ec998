// Stand-in for CefSharp's IsBrowserInitializedChangedEventArgs (not served).
using System;

namespace CefSharp
{
    public class IsBrowserInitializedChangedEventArgs : EventArgs
    {
        public IsBrowserInitializedChangedEventArgs(bool isBrowserInitialized)
        {
            IsBrowserInitialized = isBrowserInitialized;
        }

        public bool IsBrowserInitialized { get; }
    }
}
