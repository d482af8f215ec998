/*
 * Holds a string-to-int dictionary as its only field, written and read under tag 0 and shown in
 * Display under the label value.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Model;
namespace LANBENOR.Model
{
    public sealed class MarketTradingStatusCacheInfo : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or read. Inside the property's setter, value is the implicit setter
        /// parameter, while in the other methods value names this property.
        /// </summary>
        Dictionary<string, int> _value;

        public Dictionary<string, int> value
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
            value = _is.Read(value, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(value, "value");
        }
    }

}
