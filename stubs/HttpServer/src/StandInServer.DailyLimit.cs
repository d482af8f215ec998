// Stand-in, not the real service: the real-time limit-up data of a stock (the stare tooltip's limit-up
// study), read from realtimelimit.json: an object keyed by stock code whose values carry the fields of the
// client's RealTimeLimitData (times, reason, open count, related stocks). A code without an entry is refused.
using System;
using System.IO;
using System.Linq;
using System.Text;
using LANBENOR.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace HttpServer
{
    public sealed partial class StandInServer
    {
        /// <summary>Code of a request for a stock the data has no limit-up entry for.</summary>
        public const int NoLimitDataCode = 4004;

        private Reply RouteDailyLimit(Request request)
        {
            if (request.Method != "POST" || request.Path != "market/stockDraught/getRealTimeLimitData")
            {
                return null;
            }
            // The client posts the form "stockCode=<code>".
            ParseQuery(Encoding.UTF8.GetString(request.Body ?? new byte[0])).TryGetValue("stockCode", out var code);
            var file = Path.Combine(DataFolder, "realtimelimit.json");
            var entry = code != null && File.Exists(file) ? JObject.Parse(File.ReadAllText(file))[code] : null;
            if (entry == null)
            {
                return Json(Refused<RealTimeLimitData>(NoLimitDataCode, "no limit-up data for " + code));
            }
            return Json(Ok(entry.ToObject<RealTimeLimitData>(JsonSerializer.CreateDefault())));
        }
    }
}
