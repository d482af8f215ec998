/*
 * Wraps one list of SimilarKLineTopInfo items under tag 0; WriteTo, ReadFrom and Display each
 * touch only that list.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 类似行情top响应
    /// </summary>
    public sealed class SimilarKLineTopRsp:ProtocolStruct
    {
        public SimilarKLineTopRsp()
        {
        }

        public List<SimilarKLineTopInfo> vtTopInfo
        {
            get { return m_vtTopInfo; }
            set { m_vtTopInfo = value; }
        }

        /// <summary>
        /// The list is null on a new response until vtTopInfo is assigned or decoded.
        /// </summary>
        private List<SimilarKLineTopInfo> m_vtTopInfo;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(vtTopInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vtTopInfo = _is.Read(vtTopInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(vtTopInfo, "vtTopInfo");
        }
    }
}
