// Stand-in for CefSharp's Cef class (CefSharp.Core, not served): no Chromium engine is started; Initialize only records
// the settings so browsers made later can run as plain stand-in controls.
namespace CefSharp
{
    public static class Cef
    {
        public static bool IsInitialized { get; private set; }

        public static CefSettings Settings { get; private set; }

        public static bool Initialize(CefSettings settings, bool shutdownOnProcessExit, bool performDependencyCheck)
        {
            if (IsInitialized)
                return false;
            Settings = settings;
            IsInitialized = true;
            return true;
        }
    }
}
