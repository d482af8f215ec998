/*
 * Carries a list of ValueAddedDesc entries as one protocol message. WriteTo encodes the list under
 * tag 0, ReadFrom decodes tag 0 back into vList, and Display appends it to a StringBuilder under
 * the name "vList".
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetValueAddedListRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts as null, because neither the field initializer nor the constructor assigns it.
        /// </summary>
        List<ValueAddedDesc> _vList;

        public GetValueAddedListRsp()
        {
        }

        public List<ValueAddedDesc> vList
        {
            get { return _vList; }
            set { _vList = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(vList, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vList = _is.Read(vList, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vList, "vList");
        }


    } // class GetValueAddedListRsp
}
