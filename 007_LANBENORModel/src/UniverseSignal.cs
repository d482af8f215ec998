/*
 * Holds one per-security signal record and the request/response pair that carries a list of them.
 * UniverseSignalListReq packs a UserInfo, two ints and a UniverseSortAtrr under tags 0 to 3.
 * UniverseSignalListRsp returns a List<UniverseSignal>, and each element has fifteen fields under
 * tags 0 to 14. Every class writes, reads and displays its fields in the same order and with the
 * same tags. Adding a field means giving it the next free tag in both WriteTo and ReadFrom.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class UniverseSignal : ProtocolStruct
    {
        /// <summary>
        /// The two string fields start empty rather than null; every numeric field starts at zero.
        /// </summary>
        private string _sSecCode = "";
        private string _sSecName = "";
        private float _fNow;
        private float _fClose;
        private int _iTradeTimes;
        private float _fProfitRatio;
        private float _fYearSuccRatio;
        private int _iHoldDays;
        private int _iDate;
        private int _iType;
        private float _fYearProfitRatio;
        private float _fChosenPrice;
        private float _fNextSignalPrice;
        private float _fAvgProfitRatio;
        private float _fMaxRetrace;
        public UniverseSignal()
        {
        }

        public string sSecCode
        {
            get
            {
                return _sSecCode;
            }
            set
            {
                _sSecCode = value;
            }
        }
        public string sSecName
        {
            get
            {
                return _sSecName;
            }
            set
            {
                _sSecName = value;
            }
        }
        public float fNow
        {
            get
            {
                return _fNow;
            }
            set
            {
                _fNow = value;
            }
        }
        public float fClose
        {
            get
            {
                return _fClose;
            }
            set
            {
                _fClose = value;
            }
        }
        public int iTradeTimes
        {
            get
            {
                return _iTradeTimes;
            }
            set
            {
                _iTradeTimes = value;
            }
        }
        public float fProfitRatio
        {
            get
            {
                return _fProfitRatio;
            }
            set
            {
                _fProfitRatio = value;
            }
        }
        public float fYearSuccRatio
        {
            get
            {
                return _fYearSuccRatio;
            }
            set
            {
                _fYearSuccRatio = value;
            }
        }
        public int iHoldDays
        {
            get
            {
                return _iHoldDays;
            }
            set
            {
                _iHoldDays = value;
            }
        }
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
        public int iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }
        public float fYearProfitRatio
        {
            get
            {
                return _fYearProfitRatio;
            }
            set
            {
                _fYearProfitRatio = value;
            }
        }
        public float fChosenPrice
        {
            get
            {
                return _fChosenPrice;
            }
            set
            {
                _fChosenPrice = value;
            }
        }
        public float fNextSignalPrice
        {
            get
            {
                return _fNextSignalPrice;
            }
            set
            {
                _fNextSignalPrice = value;
            }
        }
        public float fAvgProfitRatio
        {
            get
            {
                return _fAvgProfitRatio;
            }
            set
            {
                _fAvgProfitRatio = value;
            }
        }
        public float fMaxRetrace
        {
            get
            {
                return _fMaxRetrace;
            }
            set
            {
                _fMaxRetrace = value;
            }
        }
        /// <summary>
        /// Tags run 0 through 14 in declaration order, one per field. ReadFrom asks for each value
        /// by the same tag number, so a new field needs tag 15 both here and there.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this._sSecCode, 0);
            os.Write(this._sSecName, 1);
            // Tags 2 and 3 carry floats, tag 4 an int, and tags 5 and 6 floats again. In ReadFrom
            // each Read call passes a field of the matching type, and that type is what selects
            // the Read overload.
            os.Write(this._fNow, 2);
            os.Write(this._fClose, 3);
            os.Write(this._iTradeTimes, 4);
            os.Write(this._fProfitRatio, 5);
            os.Write(this._fYearSuccRatio, 6);
            os.Write(this._iHoldDays, 7);
            os.Write(this._iDate, 8);
            os.Write(this._iType, 9);
            os.Write(this._fYearProfitRatio, 10);
            os.Write(this._fChosenPrice, 11);
            os.Write(this._fNextSignalPrice, 12);
            os.Write(this._fAvgProfitRatio, 13);
            os.Write(this._fMaxRetrace, 14);
        }
        /// <summary>
        /// Reads in the same tag order as WriteTo. Each call gets the field's current value, and
        /// the result overwrites the field.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sSecCode = _is.Read(this._sSecCode, 0, false);
            this._sSecName = _is.Read(this._sSecName, 1, false);
            this._fNow = _is.Read(this._fNow, 2, false);
            this._fClose = _is.Read(this._fClose, 3, false);
            this._iTradeTimes = _is.Read(this._iTradeTimes, 4, false);
            this._fProfitRatio = _is.Read(this._fProfitRatio, 5, false);
            this._fYearSuccRatio = _is.Read(this._fYearSuccRatio, 6, false);
            this._iHoldDays = _is.Read(this._iHoldDays, 7, false);
            this._iDate = _is.Read(this._iDate, 8, false);
            this._iType = _is.Read(this._iType, 9, false);
            this._fYearProfitRatio = _is.Read(this._fYearProfitRatio, 10, false);
            this._fChosenPrice = _is.Read(this._fChosenPrice, 11, false);
            this._fNextSignalPrice = _is.Read(this._fNextSignalPrice, 12, false);
            this._fAvgProfitRatio = _is.Read(this._fAvgProfitRatio, 13, false);
            this._fMaxRetrace = _is.Read(this._fMaxRetrace, 14, false);
        }
        /// <summary>
        /// Display order and labels follow the tag order, so the printed output lists fields as
        /// they sit in the encoding.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sSecCode, "sSecCode");
            _ds.Display(this._sSecName, "sSecName");
            _ds.Display(this._fNow, "fNow");
            _ds.Display(this._fClose, "fClose");
            _ds.Display(this._iTradeTimes, "iTradeTimes");
            _ds.Display(this._fProfitRatio, "fProfitRatio");
            _ds.Display(this._fYearSuccRatio, "fYearSuccRatio");
            _ds.Display(this._iHoldDays, "iHoldDays");
            _ds.Display(this._iDate, "iDate");
            _ds.Display(this._iType, "iType");
            _ds.Display(this._fYearProfitRatio, "fYearProfitRatio");
            _ds.Display(this._fChosenPrice, "fChosenPrice");
            _ds.Display(this._fNextSignalPrice, "fNextSignalPrice");
            _ds.Display(this._fAvgProfitRatio, "fAvgProfitRatio");
            _ds.Display(this._fMaxRetrace, "fMaxRetrace");
        }
    }
    public sealed class UniverseSignalListReq : ProtocolStruct
    {
        /// <summary>
        /// The UserInfo and UniverseSortAtrr fields have no initializer and stay null until set or
        /// decoded.
        /// </summary>
        private UserInfo _stUserInfo;
        private int _iType;
        private int _iDate;
        private UniverseSortAtrr _stSortAttr;

        public UniverseSignalListReq()
        {
        }

        public UserInfo stUserInfo
        {
            get
            {
                return _stUserInfo;
            }
            set
            {
                _stUserInfo = value;
            }
        }
        public int iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }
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
        public UniverseSortAtrr stSortAttr
        {
            get
            {
                return _stSortAttr;
            }
            set
            {
                _stSortAttr = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            // The two nested structs take tags 0 and 3, around the two ints at tags 1 and 2.
            os.Write(this._stUserInfo, 0);
            os.Write(this._iType, 1);
            os.Write(this._iDate, 2);
            os.Write(this._stSortAttr, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike the int reads, the struct reads pass no current value. Read<UserInfo> gets
            // only the tag and the flag, and the field takes whatever object it returns.
            this._stUserInfo = _is.Read<UserInfo>(0, false);
            this._iType = _is.Read(this._iType, 1, false);
            this._iDate = _is.Read(this._iDate, 2, false);
            this._stSortAttr = _is.Read<UniverseSortAtrr>(3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this._stUserInfo, "stUserInfo");
            _ds.Display(this._iType, "iType");
            _ds.Display(this._iDate, "iDate");
            _ds.Display<UniverseSortAtrr>(this._stSortAttr, "stSortAttr");
        }
    }
    public sealed class UniverseSignalListRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or decoded; each element is a full fifteen-field UniverseSignal.
        /// </summary>
        private List<UniverseSignal> _vUniverseSignal;
        public UniverseSignalListRsp()
        {
        }
        public List<UniverseSignal> vUniverseSignal
        {
            get
            {
                return _vUniverseSignal;
            }
            set
            {
                _vUniverseSignal = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Write<UniverseSignal> takes the whole list under the single tag 0.
            new ProtocolEncodeStream(es).Write<UniverseSignal>(this._vUniverseSignal, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Passes the current list to Read<UniverseSignal> and keeps the list it returns.
            this._vUniverseSignal = _is.Read<UniverseSignal>(this._vUniverseSignal, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<UniverseSignal>(this._vUniverseSignal, "vUniverseSignal");
        }
    }
}
