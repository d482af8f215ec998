/*
 * Holds a market number, a time value, a begin and end date and a nested dividend item, and moves
 * them through the protocol streams under tags 0 to 4. The market and both dates share their names
 * and the -1 end-date start with CodeDividendInfoReq. The time value takes tag 1, and the dividend
 * item comes last.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class CodeDividendInfoRsp : ProtocolStruct
    {
        long m_iMarket;
        long m_iTime;
        long m_iBeginDate;
        /// <summary>
        /// As in the request record, the end date starts at -1 instead of zero.
        /// </summary>
        long m_iEndDate = -1;
        DividendItem m_stDividendItem;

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

        public DividendItem stDividendItem
        {
            get
            {
                return m_stDividendItem;
            }
            set
            {
                m_stDividendItem = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            // Market and the two dates use WriteUInt32, but the time value at tag 1 uses the plain
            // long Write. ReadFrom mirrors this with ReadUInt32 and Read<long>, so the call pairs
            // must change together.
            _os.WriteUInt32(this.iMarket, 0);
            _os.Write(this.iTime, 1);
            _os.WriteUInt32(this.iBeginDate, 2);
            _os.WriteUInt32(this.iEndDate, 3);
            _os.Write(this.stDividendItem, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iMarket = _is.ReadUInt32(this.iMarket, 0, false);
            this.iTime = _is.Read<long>(this.iTime, 1, false);
            this.iBeginDate = _is.ReadUInt32(this.iBeginDate, 2, false);
            this.iEndDate = _is.ReadUInt32(this.iEndDate, 3, false);
            // The dividend item is read by tag only, with no current value passed in, and replaces
            // whatever the field held.
            this.stDividendItem = _is.Read<DividendItem>(4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iMarket, "iMarket");
            _ds.Display(this.iTime, "iTime");
            _ds.Display(this.iBeginDate, "iBeginDate");
            _ds.Display(this.iEndDate, "iEndDate");
            _ds.Display<DividendItem>(this.stDividendItem, "stDividendItem");
        }
    }
}
