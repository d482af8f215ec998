/*
 * Wraps one PushData value as a message, written and read under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BroadcastPushReq : ProtocolStruct
    {
        public BroadcastPushReq()
        {
        }
        public PushData stPushData { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stPushData, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the other Read calls, this overload takes only the type argument and tag, not
            // the current value, and its result replaces stPushData.
            this.stPushData = _is.Read<PushData>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display<PushData>(this.stPushData, "stPushData");
        }
    }
}
