// Stand-in for CefSharp's CefSettings (CefSharp.Core, not served): the settings the project passes to Cef.Initialize.
using System.Collections.Generic;

namespace CefSharp
{
    public class CefSettings
    {
        public string BrowserSubprocessPath { get; set; }

        public string CachePath { get; set; }

        public string Locale { get; set; }

        public string AcceptLanguageList { get; set; }

        public LogSeverity LogSeverity { get; set; }

        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }
}
