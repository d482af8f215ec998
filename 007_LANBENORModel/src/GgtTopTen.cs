/*
 * Groups an integer type code with a list of GgtItem rows. The type code is encoded at tag 0 and
 * the list at tag 1, and GgtTopTenRsp stores these groups as dictionary values.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GgtTopTen : ProtocolStruct
    {
        /// <summary>
        /// Kept as a plain int, and no range is checked here.
        /// </summary>
        int _eGgtType = 0;
        /// <summary>
        /// Null until assigned or decoded.
        /// </summary>
        List<GgtItem> _vGgtItem;

        public GgtTopTen()
        {
        }

        public int eGgtType
        {
            get { return _eGgtType; }
            set { _eGgtType = value; }
        }

        public List<GgtItem> vGgtItem
        {
            get { return _vGgtItem; }
            set { _vGgtItem = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(eGgtType, 0);
            _es.Write(vGgtItem, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both fields pass their current value to Read and take the returned value, in the
            // same tag order as WriteTo.
            eGgtType = _is.Read(eGgtType, 0, false);
            vGgtItem = _is.Read(vGgtItem, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eGgtType, "eGgtType");
            _ds.Display(vGgtItem, "vGgtItem");
        }


    } // class GgtTopTen
}
