/*
 * Holds a single string, sKey, and moves it through the protocol streams under tag 0. WriteTo and
 * ReadFrom must use the same tag, and Display prints the value under the literal name "sKey".
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoCenterCacheKey : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoCenterCacheKey() {
        }
        public string sKey
        {
            get { return _sKey; }
            set { _sKey = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(sKey, 0);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            sKey = _is.Read(sKey, 0, false);
        }
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(sKey, "sKey");
        }
        /// <summary>
        /// The field starts as string.Empty, so a new instance holds an empty key rather than null
        /// until it is set or read.
        /// </summary>
        string _sKey = string.Empty;
    }
}
