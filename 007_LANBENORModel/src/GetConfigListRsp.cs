/*
 * Carries the reply to a configuration list request: a list of ConfigList entries, written, read
 * and displayed under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;
using System.Collections.Generic;

namespace LANBENOR.Model
{
    public sealed class GetConfigListRsp : ProtocolStruct
    {
        /// <summary>
        /// Null on a new instance until a list is assigned or read.
        /// </summary>
        List<ConfigList> m_vcConfigList;

        public GetConfigListRsp()
        {
        }

        public List<ConfigList> vcConfigList
        {
            get { return m_vcConfigList; }
            set { m_vcConfigList = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<ConfigList>(vcConfigList, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The existing reference goes in with the tag and is replaced by the list Read
            // returns; the last argument is false here.
            vcConfigList = _is.Read<ConfigList>(vcConfigList, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<ConfigList>(vcConfigList, "vcConfigList");
        }

    }
}
