/*
 * Carries a list of ValueAddedPackageDesc entries as one protocol message. The list is encoded and
 * decoded under tag 0 and printed under the name "vList".
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetValueAddedPackageListRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until a caller assigns it or ReadFrom stores the decoded list.
        /// </summary>
        List<ValueAddedPackageDesc> _vList;

        public GetValueAddedPackageListRsp()
        {
        }

        public List<ValueAddedPackageDesc> vList
        {
            get { return _vList; }
            set { _vList = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(vList, 0);
        }

        /// <summary>
        /// Tag 0 here must match the tag used in WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vList = _is.Read(vList, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vList, "vList");
        }


    } // class GetValueAddedPackageListRsp
}
