/*
 * Carries an int date, two bool flags and an int close value as a protocol record, written and
 * read under tags 0 to 3 in declaration order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 连续进板的req
    /// </summary>
    public sealed class ContinueUpLimitReq : ProtocolStruct
    {
        /// <summary>
        /// All four fields are value types, so a fresh record has date 0, both flags false and
        /// close 0 rather than any null member.
        /// </summary>
        private int _iDate;
        private bool _bSt;
        private bool _bNew;
        private int _iClose;

        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }

        public bool bSt
        {
            get { return _bSt; }
            set { _bSt = value; }
        }

        public bool bNew
        {
            get { return _bNew; }
            set { _bNew = value; }
        }

        public int iClose
        {
            get { return _iClose; }
            set { _iClose = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_iDate, 0);
            // The bools are written with their own tags between the two ints; adding a field means
            // picking an unused tag, not shifting these.
            os.Write(_bSt, 1);
            os.Write(_bNew, 2);
            os.Write(_iClose, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iDate = _is.Read(_iDate, 0, false);
            _bSt = _is.Read(_bSt, 1, false);
            _bNew = _is.Read(_bNew, 2, false);
            _iClose = _is.Read(_iClose, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iDate, "iDate");
            _ds.Display(_bSt, "bSt");
            _ds.Display(_bNew, "bNew");
            _ds.Display(_iClose, "iClose");
        }
    }
}
