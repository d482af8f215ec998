/*
 * Wraps a list of SubscribeItem as a protocol struct under the single tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserSubscribeList : ProtocolStruct
    {
        public UserSubscribeList()
        {
        }
        /// <summary>
        /// Null until assigned. ReadFrom replaces it with what Read returns for tag 0, and Display
        /// prints it under vSubItem through the non-generic Display call.
        /// </summary>
        List<SubscribeItem> _vSubItem = null;
        public List<SubscribeItem> vSubItem
        {
            get {return _vSubItem;}
            set { _vSubItem = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._vSubItem, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vSubItem = _is.Read(vSubItem, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_vSubItem, "vSubItem");
        }
    }
}
