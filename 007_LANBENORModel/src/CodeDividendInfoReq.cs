/*
 * Holds a market number, a security code, and a begin and end date, and moves them through the
 * protocol streams under tags 0 to 3.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 股票分红送股配股请求
    /// </summary>
    public sealed class CodeDividendInfoReq : ProtocolStruct
    {
        long m_iMarket;
        string m_csCode = string.Empty;
        long m_iBeginDate;
        /// <summary>
        /// The end date starts at -1, while the other numbers start at zero. A request that never
        /// sets it holds -1 here, and that is the current value ReadFrom passes in for tag 3.
        /// </summary>
        long m_iEndDate = -1;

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
        /// <summary>
        /// 股票代码
        /// </summary>
        public string sCode
        {
            get
            {
                return m_csCode;
            }
            set
            {
                m_csCode = value;
            }
        }

        /// <summary>
        /// 上次刷新日期，为拉取时的最后一个股本变动点 
        /// </summary>
        public long iBeginDate
        {
            get
            {
                return m_iBeginDate;
            }
            set
            {
                m_iBeginDate = value;
            }
        }

        /// <summary>
        /// 结束日期
        /// </summary>
        public long iEndDate
        {
            get
            {
                return m_iEndDate;
            }
            set
            {
                m_iEndDate = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // The three longs (market, begin date and end date) go out through WriteUInt32 and
            // come back through ReadUInt32. Only the code at tag 1 uses the plain Write and
            // Read<string>.
            _os.WriteUInt32(this.iMarket, 0);
            _os.Write(this.sCode, 1);
            _os.WriteUInt32(this.iBeginDate, 2);
            _os.WriteUInt32(this.iEndDate, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iMarket = _is.ReadUInt32(this.iMarket, 0, false);
            this.sCode = _is.Read<string>(this.sCode, 1, false);
            this.iBeginDate = _is.ReadUInt32(this.iBeginDate, 2, false);
            this.iEndDate = _is.ReadUInt32(this.iEndDate, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Values are shown in tag order under their property names.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iMarket, "iMarket");
            _ds.Display(this.sCode, "sCode");
            _ds.Display(this.iBeginDate, "iBeginDate");
            _ds.Display(this.iEndDate, "iEndDate");
        }
    }
}
