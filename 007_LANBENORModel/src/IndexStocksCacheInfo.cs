/*
 * Holds a dictionary of GetIndexStocksRsp values keyed by string and moves it through the protocol
 * streams as one field at tag 0, so WriteTo, ReadFrom and Display all act on that single member.
 */
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IndexStocksCacheInfo : ProtocolStruct
    {
        private Dictionary<string, GetIndexStocksRsp> _value;

        public IndexStocksCacheInfo()
        {
        }

        public Dictionary<string, GetIndexStocksRsp> value
        {
            get { return this._value; }
            set { this._value = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var stream = new ProtocolEncodeStream(es);
            stream.Write(value, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // ReadFrom replaces the whole dictionary with whatever the stream returns for tag 0.
            value = (_is.Read<string, GetIndexStocksRsp>(value, 0, false));
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(value, "value");
        }
    }
}
