/*
 * Holds a response with two ints, iTotalSize under tag 0 and iRanking under tag 1, written, read
 * and displayed in that order. Both start at 0, and nothing here checks that iRanking falls within
 * iTotalSize.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NFQuotePCSortRankingRsp : ProtocolStruct
    {
        private int m_tmpLANBENOR_iTotalSize = 0;
        private int m_tmpLANBENOR_iRanking = 0;

        public NFQuotePCSortRankingRsp()
        {

        }

        /// <summary>
        /// 列表大小
        /// </summary>
        public int iTotalSize { get { return m_tmpLANBENOR_iTotalSize; } set { m_tmpLANBENOR_iTotalSize = value; } }
        /// <summary>
        /// 个股排名
        /// </summary>
        public int iRanking { get { return m_tmpLANBENOR_iRanking; } set { m_tmpLANBENOR_iRanking = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The list size goes first under tag 0 and the rank under tag 1; ReadFrom must keep
            // the same tags.
            _os.Write(m_tmpLANBENOR_iTotalSize, 0);
            _os.Write(m_tmpLANBENOR_iRanking, 1);

        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each int is replaced by the stream's value for its tag.
            m_tmpLANBENOR_iTotalSize = _is.Read(m_tmpLANBENOR_iTotalSize, 0, false);
            m_tmpLANBENOR_iRanking = _is.Read(m_tmpLANBENOR_iRanking, 1, false);

        }


        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The two labels come from protocol_define.E, in tag order.
            _ds.Display(m_tmpLANBENOR_iTotalSize, protocol_define.E(1628081180));
            _ds.Display(m_tmpLANBENOR_iRanking, protocol_define.E(1628081163));


        }
    }
}
