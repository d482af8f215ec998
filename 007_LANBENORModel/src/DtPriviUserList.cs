/*
 * Holds one list of account IDs as protocol field 0. WriteTo, ReadFrom and Display each handle
 * only that field, and the two stream methods use the same tag.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    [Serializable]
    public sealed class DtPriviUserList : ProtocolStruct
    {
        List<int> _vAccountId;

        public DtPriviUserList()
        {
        }

        public List<int> vAccountId
        {
            get
            {
                return _vAccountId;
            }
            set
            {
                _vAccountId = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(vAccountId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The list returned by Read replaces the field. The list starts null and stays null
            // until a caller assigns it or ReadFrom does.
            vAccountId = _is.Read(vAccountId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(vAccountId, "vAccountId");
        }
    }
}
