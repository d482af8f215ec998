// Stand-in, not the real service: the web pages the server list names (advisor, information and the
// other page roles all name this server's root): GET of the root answers pages/index.html, GET of
// pages/<file> that file, from the data folder.
using System;
using System.IO;
using System.Text;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        private Reply RoutePages(Request request)
        {
            if (request.Method != "GET") return null;
            string file;
            if (request.Path.Length == 0)
                file = "index.html";
            else if (request.Path.StartsWith("pages/", StringComparison.Ordinal) && request.Path.IndexOf("..", StringComparison.Ordinal) < 0)
                file = request.Path.Substring("pages/".Length);
            else
                return null;
            var path = Path.Combine(DataFolder, "pages", file);
            if (!File.Exists(path)) return null;
            var type = path.EndsWith(".html", StringComparison.OrdinalIgnoreCase) ? "text/html; charset=utf-8" : "application/octet-stream";
            return new Reply(200, type, File.ReadAllBytes(path));
        }
    }
}
