/*
 * Returns a configuration's history as a list of ConfigHistory entries, the sole field, under tag
 * 0.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class GetConfigHistoryRsp : ProtocolStruct
    {
        /// <summary>
        /// No initializer, so a new instance holds null here until the list is set or read.
        /// </summary>
        List<ConfigHistory> m_vcConfigHistory;

        public GetConfigHistoryRsp()
        {
        }

        public List<ConfigHistory> vcConfigHistory
        {
            get { return m_vcConfigHistory; }
            set { m_vcConfigHistory = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<ConfigHistory>(vcConfigHistory, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // This list read passes true as its last argument, while the other list replies here,
            // such as GetConfigListRsp, pass false.
            vcConfigHistory = _is.Read<ConfigHistory>(vcConfigHistory, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<ConfigHistory>(vcConfigHistory, "vcConfigHistory");
        }

    }
}
