/*
 * Wraps a single int, eChannel, that WriteTo writes under tag 0 and ReadFrom reads back from the
 * same tag. Display prints it under its property name.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoChannelDescReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoChannelDescReq() {
        }
        public int eChannel
        {
            get { return _eChannel; }
            set { _eChannel = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(eChannel, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            eChannel = _is.Read(eChannel, 0, false);
        }
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(eChannel, "eChannel");
        }
        /// <summary>
        /// The field defaults to 0 on a new instance, and that value is written if it is never set.
        /// </summary>
        int _eChannel;
    }
}
