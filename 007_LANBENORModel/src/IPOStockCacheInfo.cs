/*
 * Wraps a list of SecIPOBasicInfo as a one-field protocol struct under tag 0. It has the same
 * shape as IPODetailCacheInfo but holds a list instead of a dictionary.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IPOStockCacheInfo : ProtocolStruct
    {
        private List<SecIPOBasicInfo> _value;

        public List<SecIPOBasicInfo> value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(value, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the dictionary wrapper, this list read names its element type explicitly.
            value = _is.Read<SecIPOBasicInfo>(this.value, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(value, "value");
        }
    }
}
