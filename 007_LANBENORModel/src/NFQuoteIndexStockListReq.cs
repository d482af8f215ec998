/*
 * Holds a request made of an index code, eSortField, eSortDir, iStartIdx, iWantNum and a list of
 * ints vReqField, under tags 0 to 5. WriteTo and ReadFrom go through the fields in the same tag
 * order with matching types, and Display prints them in that order too. The ints start at 0 and
 * the list starts null. An unset request therefore sends an empty code, five zeros and whatever
 * the stream makes of the null list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class NFQuoteIndexStockListReq : ProtocolStruct
    {

        private String m_tmpLANBENOR_sIndexCode = string.Empty;
        private int m_tmpLANBENOR_eSortField = 0;
        private int m_tmpLANBENOR_eSortDir = 0;
        /// <summary>
        /// iStartIdx and iWantNum are plain ints with no range check here, so negative or oversized
        /// values are sent as given.
        /// </summary>
        private int m_tmpLANBENOR_iStartIdx = 0;
        private int m_tmpLANBENOR_iWantNum = 0;
        /// <summary>
        /// This field is null until set, and the getter returns this list itself, so edits made
        /// through it reach WriteTo.
        /// </summary>
        private List<int> m_tmpLANBENOR_vReqField = null;


        public NFQuoteIndexStockListReq()
        {
        }

        /// <summary>
        /// 指数代码 如 :SZ#000001
        /// </summary>
        public String sIndexCode { get { return m_tmpLANBENOR_sIndexCode; } set { m_tmpLANBENOR_sIndexCode = value; } }
        /// <summary>
        /// 排序方式 如 : 涨跌幅
        /// </summary>
        public int eSortField { get { return m_tmpLANBENOR_eSortField; } set { m_tmpLANBENOR_eSortField = value; } }
        /// <summary>
        /// 排行方向 如 : 从大到小降序
        /// </summary>
        public int eSortDir { get { return m_tmpLANBENOR_eSortDir; } set { m_tmpLANBENOR_eSortDir = value; } }
        public int iStartIdx { get { return m_tmpLANBENOR_iStartIdx; } set { m_tmpLANBENOR_iStartIdx = value; } }
        public int iWantNum { get { return m_tmpLANBENOR_iWantNum; } set { m_tmpLANBENOR_iWantNum = value; } }
        public List<int> vReqField { get { return m_tmpLANBENOR_vReqField; } set { m_tmpLANBENOR_vReqField = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(m_tmpLANBENOR_sIndexCode, 0);
            // The four ints take tags 1 to 4 in declaration order.
            _os.Write(m_tmpLANBENOR_eSortField, 1);
            _os.Write(m_tmpLANBENOR_eSortDir, 2);
            _os.Write(m_tmpLANBENOR_iStartIdx, 3);
            _os.Write(m_tmpLANBENOR_iWantNum, 4);
            // The int list goes last, under tag 5.
            _os.Write<int>(m_tmpLANBENOR_vReqField, 5);

        }

        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each field is replaced by the stream's value for its tag and read with the same type
            // it was written with.
            m_tmpLANBENOR_sIndexCode = _is.Read(m_tmpLANBENOR_sIndexCode, 0, false);
            m_tmpLANBENOR_eSortField = _is.Read(m_tmpLANBENOR_eSortField, 1, false);
            m_tmpLANBENOR_eSortDir = _is.Read(m_tmpLANBENOR_eSortDir, 2, false);
            m_tmpLANBENOR_iStartIdx = _is.Read(m_tmpLANBENOR_iStartIdx, 3, false);
            m_tmpLANBENOR_iWantNum = _is.Read(m_tmpLANBENOR_iWantNum, 4, false);
            m_tmpLANBENOR_vReqField = _is.Read<int>(m_tmpLANBENOR_vReqField, 5, false);
        }


        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(m_tmpLANBENOR_sIndexCode, protocol_define.E(1628076271));
            // The eSortField and eSortDir labels use the same protocol_define.E arguments as in
            // NFQuotePCSortRankingReq.
            _ds.Display(m_tmpLANBENOR_eSortField, protocol_define.E(1628096823));
            _ds.Display(m_tmpLANBENOR_eSortDir, protocol_define.E(1628096806));
            _ds.Display(m_tmpLANBENOR_iStartIdx, protocol_define.E(1628096791));
            _ds.Display(m_tmpLANBENOR_iWantNum, protocol_define.E(1628062191));
            _ds.Display<int>(m_tmpLANBENOR_vReqField, protocol_define.E(1628096775));
        }

    }
}
