/*
 * Wraps a string-keyed dictionary of SecIPODetailInfo entries as a one-field protocol struct under
 * tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class IPODetailCacheInfo : ProtocolStruct
    {
        /// <summary>
        /// Key为证券代码，Value为该证券的IPO认购详情
        /// </summary>
        private Dictionary<string, SecIPODetailInfo> _value;

        public Dictionary<string, SecIPODetailInfo> value
        {
            // Inside this setter, value is the incoming argument, while in WriteTo, ReadFrom and
            // Display the name value refers to this property.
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
            // This Read call names no type arguments, so they are inferred from the declared
            // dictionary type of this.value.
            value = _is.Read(this.value, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(value, "value");
        }
    }
}
