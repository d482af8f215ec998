/*
 * Record of nine fields (name, age, education, business, term of office, holding, pay,
 * introduction and a code string), encoded under tags 0 to 8 in declaration order. WriteTo,
 * ReadFrom and Display each walk the same nine fields in the same sequence, so adding a field
 * means adding a new tag to all three. Six of the fields are strings that start empty; age is an
 * int and the two amounts are floats, so those three start at zero.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SeniorExecutive : ProtocolStruct
    {
        private string _sName = string.Empty;

        private int _iAge;

        private string _sEdu = string.Empty;

        private string _sBusiness = string.Empty;

        /// <summary>
        /// Kept as free text, not parsed as a date.
        /// </summary>
        private string _sTimeofOffice = string.Empty;

        /// <summary>
        /// Single-precision floats keep only about seven significant digits, so a holding of
        /// 12345678.9 is stored and sent as 12345679.
        /// </summary>
        private float _fHoldNum;

        private float _fPay;

        private string _sIntroduce = string.Empty;

        /// <summary>
        /// String under tag 8, the last one WriteTo writes.
        /// </summary>
        private string _sUniCode = string.Empty;

        public SeniorExecutive()
        {
        }

        public string sName
        {
            get
            {
                return _sName;
            }
            set
            {
                _sName = value;
            }
        }

        public int iAge
        {
            get
            {
                return _iAge;
            }
            set
            {
                _iAge = value;
            }
        }

        public string sEdu
        {
            get
            {
                return _sEdu;
            }
            set
            {
                _sEdu = value;
            }
        }

        public string sBusiness
        {
            get
            {
                return _sBusiness;
            }
            set
            {
                _sBusiness = value;
            }
        }

        public string sTimeofOffice
        {
            get
            {
                return _sTimeofOffice;
            }
            set
            {
                _sTimeofOffice = value;
            }
        }

        public float fHoldNum
        {
            get
            {
                return _fHoldNum;
            }
            set
            {
                _fHoldNum = value;
            }
        }

        public float fPay
        {
            get
            {
                return _fPay;
            }
            set
            {
                _fPay = value;
            }
        }

        public string sIntroduce
        {
            get
            {
                return _sIntroduce;
            }
            set
            {
                _sIntroduce = value;
            }
        }

        public string sUniCode
        {
            get
            {
                return _sUniCode;
            }
            set
            {
                _sUniCode = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sName, 0);
            _os.Write(iAge, 1);
            _os.Write(sEdu, 2);
            _os.Write(sBusiness, 3);
            _os.Write(sTimeofOffice, 4);
            // The float overload of Write is used here; changing the field type to double would
            // select a different overload.
            _os.Write(fHoldNum, 5);
            _os.Write(fPay, 6);
            _os.Write(sIntroduce, 7);
            _os.Write(sUniCode, 8);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read is given the current value and returns the decoded one; the tag order 0 to
            // 8 mirrors WriteTo.
            sName = _is.Read(sName, 0, false);
            iAge = _is.Read(iAge, 1, false);
            sEdu = _is.Read(sEdu, 2, false);
            sBusiness = _is.Read(sBusiness, 3, false);
            sTimeofOffice = _is.Read(sTimeofOffice, 4, false);
            fHoldNum = _is.Read(fHoldNum, 5, false);
            fPay = _is.Read(fPay, 6, false);
            sIntroduce = _is.Read(sIntroduce, 7, false);
            sUniCode = _is.Read(sUniCode, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Prints the fields in tag order, each under its property name at the given _level.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sName, "sName");
            _ds.Display(iAge, "iAge");
            _ds.Display(sEdu, "sEdu");
            _ds.Display(sBusiness, "sBusiness");
            _ds.Display(sTimeofOffice, "sTimeofOffice");
            _ds.Display(fHoldNum, "fHoldNum");
            _ds.Display(fPay, "fPay");
            _ds.Display(sIntroduce, "sIntroduce");
            _ds.Display(sUniCode, "sUniCode");
        }
    }
}
