// Stand-in, not the real service: the message centre's HTTP paths, answered from messages.json in the
// data folder (the message classes and each class's messages). The class list counts a class's
// messages pushed after the time the client last read it; the message list pages a class's messages,
// newest first (a class not in the file is refused); clearing a class hides its messages pushed until then.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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
        /// <summary>Per class, the push time (ms) up to which its messages were cleared.</summary>
        private readonly ConcurrentDictionary<int, long> _clearedUntil = new ConcurrentDictionary<int, long>();

        private Reply RouteMessageCenter(Request request)
        {
            if (request.Method != "POST") return null;
            var body = Encoding.UTF8.GetString(request.Body);
            switch (request.Path)
            {
                case "message/getMsgClassList":
                    return Json(Ok(MessageClasses(body)));
                case "message/getMsgListByUserIdAndClassId":
                    var form = ParseQuery(body);
                    int.TryParse(form.TryGetValue("classId", out var classId) ? classId : null, out var id);
                    int.TryParse(form.TryGetValue("pageNo", out var pageNo) ? pageNo : null, out var page);
                    int.TryParse(form.TryGetValue("pageSize", out var pageSize) ? pageSize : null, out var size);
                    if (!MessageData()["classes"].Any(c => (int)c["classId"] == id))
                        return Json(Refused<MsgClassDetailData>(404, "no message class " + id));
                    var all = Messages(id);
                    return Json(Ok(new JObject
                    {
                        ["total"] = all.Count,
                        ["list"] = new JArray(all.Skip(Math.Max(0, page - 1) * Math.Max(1, size)).Take(Math.Max(1, size))),
                    }));
                case "message/clear":
                    if (!int.TryParse(ParseQuery(body).TryGetValue("classId", out var cleared) ? cleared : null, out var clearId))
                        return Json(Refused<MsgClassClear>(400, "no classId"));
                    _clearedUntil[clearId] = DateTimeOffset.Now.ToUnixTimeMilliseconds();
                    return Json(Ok<object>(null));
                default:
                    return null;
            }
        }

        /// <summary>
        /// Every class, with the number of its messages pushed after the lastPushTime the client
        /// sent for it in classIdList (all of them for a class it did not send) and its newest message.
        /// </summary>
        private List<MsgClassDataItem> MessageClasses(string body)
        {
            var lastRead = new Dictionary<int, long>();
            int list = body.IndexOf("classIdList=", StringComparison.Ordinal);
            if (list >= 0)
            {
                foreach (var entry in JArray.Parse(body.Substring(list + "classIdList=".Length)).OfType<JObject>())
                {
                    long.TryParse((string)entry["lastPushTime"], out var time);
                    lastRead[(int)entry["classId"]] = time;
                }
            }
            return MessageData()["classes"].ToObject<List<MsgClassDataItem>>().Select(c =>
            {
                var messages = Messages(c.classId);
                lastRead.TryGetValue(c.classId, out var read);
                c.unReadMsgNum = messages.Count(m => (long)m["pushTime"] > read);
                c.pushTime = (long?)messages.FirstOrDefault()?["pushTime"];
                c.lastPushDesc = (string)messages.FirstOrDefault()?["title"];
                return c;
            }).ToList();
        }

        /// <summary>The class's messages not cleared, newest first, as the data file gives them (the client's MsgDetailItem fields).</summary>
        private List<JObject> Messages(int classId)
        {
            _clearedUntil.TryGetValue(classId, out var cleared);
            return MessageData()["messages"].OfType<JObject>()
                .Where(m => (int)m["classId"] == classId && (long)m["pushTime"] > cleared)
                .OrderByDescending(m => (long)m["pushTime"])
                .ToList();
        }

        private JObject MessageData()
        {
            return JObject.Parse(File.ReadAllText(Path.Combine(DataFolder, "messages.json")));
        }
    }
}
