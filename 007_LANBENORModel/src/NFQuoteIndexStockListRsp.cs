/*
 * Holds a response with a list of NFQuoteSortDesc under tag 0 and an int iTotalNum under tag 1.
 * WriteTo, ReadFrom and Display all handle the list first and the count second. Nothing here
 * derives iTotalNum from the list, so the two values are set and carried independently.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NFQuoteIndexStockListRsp : ProtocolStruct
    {
        /// <summary>
        /// This field is null until assigned or read.
        /// </summary>
        private List<NFQuoteSortDesc> m_tmpLANBENOR_vNFQuoteSortDesc = null;
        private int m_tmpLANBENOR_iTotalNum = 0;

        public NFQuoteIndexStockListRsp()
        {
        }

        /// <summary>
        /// 股票列表
        /// </summary>
        public List<NFQuoteSortDesc> vNFQuoteSortDesc { get { return m_tmpLANBENOR_vNFQuoteSortDesc; } set { m_tmpLANBENOR_vNFQuoteSortDesc = value; } }

        /// <summary>
        /// 股票总数
        /// </summary>
        public int iTotalNum { get { return m_tmpLANBENOR_iTotalNum; } set { m_tmpLANBENOR_iTotalNum = value; } }




        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<NFQuoteSortDesc>(m_tmpLANBENOR_vNFQuoteSortDesc, 0);
            // The count follows the list under tag 1; ReadFrom must read it as an int under the
            // same tag.
            _os.Write(m_tmpLANBENOR_iTotalNum, 1);

        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            m_tmpLANBENOR_vNFQuoteSortDesc = _is.Read<NFQuoteSortDesc>(m_tmpLANBENOR_vNFQuoteSortDesc, 0, false);
            // The count is replaced by the stream's int for tag 1.
            m_tmpLANBENOR_iTotalNum = _is.Read(m_tmpLANBENOR_iTotalNum, 1, false);


        }


        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<NFQuoteSortDesc>(m_tmpLANBENOR_vNFQuoteSortDesc, protocol_define.E(1628081203));
            _ds.Display(m_tmpLANBENOR_iTotalNum, protocol_define.E(1628059806));

        }
    }
}
