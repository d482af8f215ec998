// Stand-in for the F10 (company information) HTTP interface (not the real service): GET ais/<name>?stockCode=...
// (or securityCode=...) answers the record kept for that interface and code in the data folder,
// ais/<name>/<code>.json, in the envelope the client reads (code, msg, success, data) with the caller's uId
// echoed as sign; an interface or code without a record answers code 1, success false.
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        private const string F10Prefix = "ais/";

        private Reply RouteF10(Request request)
        {
            if (request.Method != "GET" || !request.Path.StartsWith(F10Prefix, StringComparison.Ordinal) || request.Path == NewStockPath)
                return null;
            var name = request.Path.Substring(F10Prefix.Length);
            request.Query.TryGetValue("uId", out var sign);
            if (!request.Query.TryGetValue("stockCode", out var code))
                request.Query.TryGetValue("securityCode", out code);
            var file = name.IndexOfAny(new[] { '/', '\\', '.' }) < 0 && !string.IsNullOrEmpty(code) && code.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                ? Path.Combine(DataFolder, "ais", name, code + ".json")
                : null;
            var envelope = new JObject { ["sign"] = sign ?? string.Empty, ["timestamp"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") };
            if (file == null || !File.Exists(file))
            {
                envelope["code"] = 1;
                envelope["success"] = false;
                envelope["msg"] = "no record of " + name + " for " + code;
            }
            else
            {
                envelope["code"] = 0;
                envelope["success"] = true;
                envelope["msg"] = string.Empty;
                envelope["data"] = JToken.Parse(File.ReadAllText(file, Encoding.UTF8));
            }
            return new Reply(200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(envelope.ToString(Newtonsoft.Json.Formatting.None)));
        }
    }
}
