/*
 * Holds a request for one security's ranking within a plate: a plate code, eSortField, eSortDir
 * and a security code, under tags 0 to 3. WriteTo and ReadFrom pair each tag with the same field
 * and type, and Display prints the fields in tag order. The two sort values are plain ints that
 * default to 0, and the two codes default to empty strings.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 个股在板块排序中的排名请求
    /// </summary>
    public sealed class NFQuotePCSortRankingReq : ProtocolStruct
    {
        private String m_tmpLANBENOR_sPlateCode = string.Empty;
        private int m_tmpLANBENOR_eSortField = 0;
        private int m_tmpLANBENOR_eSortDir = 0;
        /// <summary>
        /// sSecCode is declared last and goes under tag 3, after the two sort ints.
        /// </summary>
        private String m_tmpLANBENOR_sSecCode = string.Empty;

        public NFQuotePCSortRankingReq()
        {
        }

        /// <summary>
        /// 板块代码 如 :SH#100086
        /// </summary>
        public String sPlateCode { get { return m_tmpLANBENOR_sPlateCode; } set { m_tmpLANBENOR_sPlateCode = value; } }

        /// <summary>
        /// 排序方式 如 : 涨跌幅
        /// </summary>
        public int eSortField { get { return m_tmpLANBENOR_eSortField; } set { m_tmpLANBENOR_eSortField = value; } }
        /// <summary>
        /// 排行方向 如 : 从大到小降序
        /// </summary>
        public int eSortDir { get { return m_tmpLANBENOR_eSortDir; } set { m_tmpLANBENOR_eSortDir = value; } }
        public String sSecCode { get { return m_tmpLANBENOR_sSecCode; } set { m_tmpLANBENOR_sSecCode = value; } }

        override public void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Strings sit at tags 0 and 3 and ints at tags 1 and 2; ReadFrom must use the same
            // layout, or a string tag would be read as an int.
            _os.Write(m_tmpLANBENOR_sPlateCode, 0);
            _os.Write(m_tmpLANBENOR_eSortField, 1);
            _os.Write(m_tmpLANBENOR_eSortDir, 2);
            _os.Write(m_tmpLANBENOR_sSecCode, 3);
        }


        override public void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the current value in and stores the stream's value for that tag.
            m_tmpLANBENOR_sPlateCode = _is.Read(m_tmpLANBENOR_sPlateCode, 0, false);
            m_tmpLANBENOR_eSortField = _is.Read(m_tmpLANBENOR_eSortField, 1, false);
            m_tmpLANBENOR_eSortDir = _is.Read(m_tmpLANBENOR_eSortDir, 2, false);
            m_tmpLANBENOR_sSecCode = _is.Read(m_tmpLANBENOR_sSecCode, 3, false);
        }
        override public void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            // The sort labels share protocol_define.E arguments with NFQuoteIndexStockListReq.
            _ds.Display(m_tmpLANBENOR_sPlateCode, protocol_define.E(1628060325));
            _ds.Display(m_tmpLANBENOR_eSortField, protocol_define.E(1628096823));
            _ds.Display(m_tmpLANBENOR_eSortDir, protocol_define.E(1628096806));
            _ds.Display(m_tmpLANBENOR_sSecCode, protocol_define.E(1628061741));
        }

    }
}
