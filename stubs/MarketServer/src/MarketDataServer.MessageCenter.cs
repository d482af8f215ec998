// Stand-in for the market server's message push (not the real service): pushes a message of
// pushmessages.csv (msgId,classId,title,description,secCode,everySeconds,ePCNotifyType) in the data folder to
// every connection, as the message servant pushes it: a PushMsgRsp whose message text carries the PushData
// (class 2: a SecNotify payload naming the stock as its quote does, any other class: an ActivityNotify payload) in Base64, its PC notify type
// the client's E_PC_NOTIFY_TYPE named in ePCNotifyType (PUSH: the corner pop-up; empty: unset). A message
// with everySeconds is pushed every that many seconds from the stand-in's start; the others when asked
// (PushMessage).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace MarketServer
{
    public sealed partial class MarketDataServer
    {
        private const string MessageServant = "MsgPushToPC";
        private const string MessageFunction = "pushMsg";

        private Timer _messageTimer;

        /// <summary>Each second, pushes the scheduled messages whose period has come round (counted from the construction).</summary>
        private void RegisterMessageCenter(Dictionary<string, Func<ProtocolUniPacket, ProtocolStruct>> handlers)
        {
            int seconds = 0;
            _messageTimer = new Timer(Guarded(_ =>
            {
                int now = Interlocked.Increment(ref seconds);
                foreach (Dictionary<string, string> row in Data.ReadRows("pushmessages.csv"))
                {
                    if (row.TryGetValue("everySeconds", out string every) && every.Length > 0 && now % int.Parse(every) == 0)
                    {
                        PushMessage(row["msgId"]);
                    }
                }
            }), null, 1000, 1000);
        }

        /// <summary>Pushes the message msgId of pushmessages.csv, stamped with the current time; false when the file has no such message.</summary>
        public bool PushMessage(string msgId)
        {
            Dictionary<string, string> row = Data.ReadRows("pushmessages.csv").FirstOrDefault(r => r["msgId"] == msgId);
            if (row == null)
            {
                return false;
            }
            int classId = int.Parse(row["classId"]);
            ProtocolStruct payload = classId == 2
                ? new SecNotify { sNotifyMsg = row["description"], stSecInfo = new SecInfo { sDtSecCode = row["secCode"], sCHNShortName = GetQuote(row["secCode"])?.sSecName } }
                : (ProtocolStruct)new ActivityNotify { sTitle = row["title"], sMsg = row["description"] };
            var data = new PushData
            {
                vtData = Encode(payload),
                stPushType = new PushType { sMsgId = msgId },
                stControl = new PushControlData(),
                iPushTime = MarketData.TimeStamp(DateTime.Now),
                sTitle = row["title"],
                sDescription = row["description"],
                iClassID = classId,
                ePCNotifyType = row.TryGetValue("ePCNotifyType", out string notifyType) && notifyType.Length > 0 ? (int)Enum.Parse<E_PC_NOTIFY_TYPE>(notifyType) : 0,
            };
            var message = new PushMsgRsp
            {
                iMessageId = msgId,
                sTitle = row["title"],
                sText = row["description"],
                sMesssage = "{\"custom\":\"" + Convert.ToBase64String(Encode(data)) + "\"}",
            };
            byte[] frame = Packet(0, MessageServant, MessageFunction, message);
            foreach (Connection connection in _connections.Keys)
            {
                connection.Send(frame);
            }
            return true;
        }
    }
}
