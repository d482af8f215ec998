/*
 * Carries a list of WxPayBillItem entries under tag 0. WriteTo, ReadFrom and Display all handle
 * only that single list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetWxPayBillRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until it is assigned or filled by ReadFrom.
        /// </summary>
        List<WxPayBillItem> _vBillItem;

        public GetWxPayBillRsp()
        {
        }

        public List<WxPayBillItem> vBillItem
        {
            get { return _vBillItem; }
            set { _vBillItem = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(vBillItem, 0);
        }

        /// <summary>
        /// Passes the current list to Read and keeps the returned one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vBillItem = _is.Read(vBillItem, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vBillItem, "vBillItem");
        }


    } // class GetWxPayBillRsp
}
