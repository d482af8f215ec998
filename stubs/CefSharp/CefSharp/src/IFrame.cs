// Stand-in for CefSharp's IFrame (not served): a page frame; scripts and page text need the absent engine.
using System;
using System.Threading.Tasks;

namespace CefSharp
{
    public interface IFrame
    {
        string Url { get; }

        void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1);

        Task<JavascriptResponse> EvaluateScriptAsync(string script, TimeSpan? timeout = null);

        Task<string> GetTextAsync();
    }
}
