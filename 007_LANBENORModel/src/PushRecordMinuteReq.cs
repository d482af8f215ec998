/*
 * A request with a date and two limits, written and read under numbers 0 to 2 in declaration order
 * and printed by Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class PushRecordMinuteReq : ProtocolStruct
    {
        public PushRecordMinuteReq()
        {
        }

        /// <summary>
        /// No default; it is 0 until set or read.
        /// </summary>
        private int _iDate;

        /// <summary>
        /// A new instance starts at 1500, so a caller who never sets iMaxMinute sends 1500.
        /// </summary>
        private int _iMaxMinute = 1500;

        /// <summary>
        /// A new instance starts at 1000 rows.
        /// </summary>
        private int _iRows = 1000;

        public int iDate
        {
            get
            {
                return _iDate;
            }
            set
            {
                _iDate = value;
            }
        }
        /// <summary>
        /// 多少分钟前的时间
        /// </summary>
        public int iMaxMinute
        {
            get
            {
                return _iMaxMinute;
            }
            set
            {
                _iMaxMinute = value;
            }
        }

        public int iRows
        {
            get
            {
                return _iRows;
            }
            set
            {
                _iRows = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iDate, 0);
            _os.Write(iMaxMinute, 1);
            _os.Write(iRows, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read call is given the field's current value, so for numbers 1 and 2 the stream
            // receives the defaults above unless they were changed.
            iDate = _is.Read(iDate, 0, false);
            iMaxMinute = _is.Read(iMaxMinute, 1, false);
            iRows = _is.Read(iRows, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iDate, "iDate");
            _ds.Display(iMaxMinute, "iMaxMinute");
            _ds.Display(iRows, "iRows");
        }
    }
}
