/*
 * Holds a single string, sValue, and moves it through the protocol streams under tag 0. WriteTo
 * and ReadFrom must use the same tag, and Display prints the value under the literal name
 * "sValue".
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoCenterCacheValue : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoCenterCacheValue() {
        }
        public string sValue
        {
            get { return _sValue; }
            set { _sValue = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(sValue, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            sValue = _is.Read(sValue, 0, false);
        }
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(sValue, "sValue");
        }
        /// <summary>
        /// The field starts as string.Empty, so a new instance holds an empty value rather than
        /// null until it is set or read.
        /// </summary>
        string _sValue = string.Empty;
    }
}
