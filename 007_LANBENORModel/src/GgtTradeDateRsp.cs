/*
 * Response message holding a list of ints under tag 0, encoded, decoded and printed as the single
 * field vDate.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GgtTradeDateRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or filled by ReadFrom.
        /// </summary>
        List<int> _vDate;

        public GgtTradeDateRsp()
        {
        }

        public List<int> vDate
        {
            get { return _vDate; }
            set { _vDate = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(vDate, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 must match WriteTo.
            vDate = _is.Read(vDate, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vDate, "vDate");
        }


    } // class GgtTradeDateRsp
}
