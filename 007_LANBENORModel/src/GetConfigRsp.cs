/*
 * Holds a list of ConfigDetail entries as its only field. The list is written and read under tag 0
 * and printed under the name vList.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetConfigRsp : ProtocolStruct
    {
        /// <summary>
        /// Null on a new instance until it is assigned or filled by ReadFrom.
        /// </summary>
        List<ConfigDetail> m_vList;

        public GetConfigRsp()
        {
        }

        public List<ConfigDetail> vList
        {
            get { return m_vList; }
            set { m_vList = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<ConfigDetail>(vList, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Read receives the current list and the tag, and its result replaces the field.
            vList = _is.Read<ConfigDetail>(vList, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<ConfigDetail>(vList, "vList");
        }

    }
}
