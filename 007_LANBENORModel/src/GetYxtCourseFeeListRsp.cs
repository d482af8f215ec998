/*
 * Carries a list of YxtCourseFeeItem entries under tag 0. WriteTo, ReadFrom and Display handle
 * only that one list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetYxtCourseFeeListRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until it is assigned or decoded.
        /// </summary>
        List<YxtCourseFeeItem> _vItem;

        public GetYxtCourseFeeListRsp()
        {
        }

        public List<YxtCourseFeeItem> vItem
        {
            get { return _vItem; }
            set { _vItem = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(vItem, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Passes the current list to Read and keeps the list that Read returns.
            vItem = _is.Read(vItem, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vItem, "vItem");
        }


    } // class GetYxtCourseFeeListRsp
}
