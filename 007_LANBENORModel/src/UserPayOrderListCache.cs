/*
 * Wraps a list of inner order id strings as a protocol struct, so the list can be written, read
 * and displayed under tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserPayOrderListCache : ProtocolStruct
    {
        public UserPayOrderListCache()
        {
        }
        /// <summary>
        /// Starts as null, so WriteTo passes null until a list is assigned or ReadFrom fills it.
        /// ReadFrom assigns whatever Read returns for tag 0.
        /// </summary>
        List<string> _vInnerOrderId = null;
        public List<string> vInnerOrderId
        {
            get {return _vInnerOrderId;}
            set { _vInnerOrderId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._vInnerOrderId, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vInnerOrderId = _is.Read(vInnerOrderId, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_vInnerOrderId, "vInnerOrderId");
        }
    }
}
