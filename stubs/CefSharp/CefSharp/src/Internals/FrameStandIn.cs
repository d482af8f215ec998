// Part of the CefSharp stand-in (not served): the main frame of a stand-in browser. There is no JavaScript engine and
// no page: scripts are not run, an evaluation answers unsuccessful, and the page text is empty.
using System;
using System.Threading.Tasks;

namespace CefSharp.Internals
{
    public sealed class FrameStandIn : IFrame
    {
        public string Url { get; set; }

        public void ExecuteJavaScriptAsync(string code, string scriptUrl = "about:blank", int startLine = 1)
        {
        }

        public Task<JavascriptResponse> EvaluateScriptAsync(string script, TimeSpan? timeout = null)
        {
            return Task.FromResult(new JavascriptResponse { Success = false, Message = "No JavaScript engine in the CefSharp stand-in." });
        }

        public Task<string> GetTextAsync()
        {
            return Task.FromResult(string.Empty);
        }
    }
}
