/*
 * A protocol record of four long values: a date, a now position, and two values named iLtg and
 * iJjg. They are encoded under tags 0 to 3, decoded from the same tags, and displayed under their
 * names. MainPositionRsp returns a list of these records.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class MainPositionDesc : ProtocolStruct
    {
        /// <summary>
        /// All four fields are long, including the ones whose names begin with "i", so each holds a
        /// 64-bit value.
        /// </summary>
        private long _lDate;
        private long _iNowPosition;
        private long _iLtg;
        private long _iJjg;

        public MainPositionDesc()
        {
        }

        public long lDate
        {
            get { return _lDate; }
            set { _lDate = value; }
        }

        public long iNowPosition
        {
            get { return _iNowPosition; }
            set { _iNowPosition = value; }
        }

        public long iLtg
        {
            get { return _iLtg; }
            set { _iLtg = value; }
        }

        public long iJjg
        {
            get { return _iJjg; }
            set { _iJjg = value; }
        }

        #region Serialization
        /// <summary>
        /// Tags 0 to 3 follow the declaration order and must match ReadFrom.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(lDate, 0);
            _os.Write(iNowPosition, 1);
            _os.Write(iLtg, 2);
            _os.Write(iJjg, 3);
        }

        /// <summary>
        /// Each call passes the current value and the tag, and its result is assigned back.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            lDate = _is.Read(lDate, 0, false);
            iNowPosition = _is.Read(iNowPosition, 1, false);
            iLtg = _is.Read(iLtg, 2, false);
            iJjg = _is.Read(iJjg, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(lDate, "lDate");
            _ds.Display(iNowPosition, "iNowPosition");
            _ds.Display(iLtg, "iLtg");
            _ds.Display(iJjg, "iJjg");
        }
        #endregion Serialization
    }
}
