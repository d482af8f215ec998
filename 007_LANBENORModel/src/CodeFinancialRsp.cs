/*
 * Holds a market number, a time value and a nested financial item, and moves them through the
 * protocol streams under tags 0 to 2.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 获取主力资金，财务信息
    /// </summary>
    public sealed class CodeFinancialRsp : ProtocolStruct
    {
        long m_iMarket;
        long m_iTime;

        FinancialItem m_stFinancialItem;

        /// <summary>
        /// 市场（深圳股：1；上海股：2）
        /// </summary>
        public long iMarket
        {
            get
            {
                return m_iMarket;
            }
            set
            {
                m_iMarket = value;
            }
        }

        public long iTime
        {
            get
            {
                return m_iTime;
            }
            set
            {
                m_iTime = value;
            }
        }

        /// <summary>
        /// 财务信息
        /// </summary>
        public FinancialItem stFinancialItem
        {
            get
            {
                return m_stFinancialItem;
            }
            set
            {
                m_stFinancialItem = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es); 

            // Market uses WriteUInt32, while the long time value uses the plain Write. ReadFrom
            // reads them with ReadUInt32 and Read<long> to match.
            _os.WriteUInt32(this.iMarket, 0);
            _os.Write(this.iTime, 1);
           
            // The financial item sits at tag 2, right after the time value, and ReadFrom reads it
            // back from that same tag.
            _os.Write(this.stFinancialItem, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iMarket = _is.ReadUInt32(this.iMarket, 0, false);
            this.iTime = _is.Read<long>(this.iTime, 1, false);
       
            // The struct is read by tag alone, and the result is stored as returned.
            this.stFinancialItem = _is.Read<FinancialItem>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Shows the same three values in tag order.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iMarket, "iMarket");
            _ds.Display(this.iTime, "iTime");
          
            _ds.Display<FinancialItem>(this.stFinancialItem, "stFinancialItem");
        }
    }
}
