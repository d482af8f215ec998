/*
 * Request, response and item structs for a list of securities with simple quotes.
 * StatSecCodeListReq carries a range number and two flags, StatSecCodeListRsp carries a list of
 * StatSimQuote, and each StatSimQuote holds a name, a security code and two float values. All
 * three follow the same scheme: WriteTo and ReadFrom use matching tag numbers, and Display prints
 * labelled values. The response passes its whole list to the stream as one value.
 */
using System.Collections.Generic;

using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StatSecCodeListReq : ProtocolStruct
    {
        private int _eStatChangeRange;
        private bool _isNeedAll;
        /// <summary>
        /// isSt starts true while isNeedAll starts false, so a new request sends isSt as true
        /// unless a caller clears it.
        /// </summary>
        private bool _isSt = true;
        public StatSecCodeListReq()
        {
        }

        public int eStatChangeRange
        {
            get
            {
                return _eStatChangeRange;
            }
            set
            {
                _eStatChangeRange = value;
            }
        }

        public bool isSt
        {
            get
            {
                return _isSt;
            }
            set
            {
                _isSt = value;
            }
        }

        public bool isNeedAll
        {
            get
            {
                return _isNeedAll;
            }
            set
            {
                _isNeedAll = value;
            }
        }


        /// <summary>
        /// Wire order is eStatChangeRange, isSt, isNeedAll under tags 0, 1 and 2, which differs
        /// from the field declaration order; only the tags decide it.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(eStatChangeRange, 0);
            _os.Write(isSt, 1);
            _os.Write(isNeedAll, 2);
        }

        /// <summary>
        /// isSt goes into Read as its current value, true on a new object, together with tag 1.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            eStatChangeRange = _is.Read(eStatChangeRange, 0, false);
            isSt = _is.Read(isSt, 1, false);
            isNeedAll = _is.Read(isNeedAll, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(eStatChangeRange, "eStatChangeRange");
            _ds.Display(isSt, "isSt");
            _ds.Display(isNeedAll, "isNeedAll");
        }
    }

    public sealed class StatSecCodeListRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null; the list is set only by a caller or by ReadFrom.
        /// </summary>
        private List<StatSimQuote> _vStatSimQuote;
        public StatSecCodeListRsp()
        {
        }

        public List<StatSimQuote> vStatSimQuote
        {
            get
            {
                return _vStatSimQuote;
            }
            set
            {
                _vStatSimQuote = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vStatSimQuote, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            vStatSimQuote = _is.Read(vStatSimQuote, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vStatSimQuote, "vStatSimQuote");
        }
    }

    /// <summary>
    /// One entry of the response: sName and sDtSecCode under tags 0 and 1, and fNow and fClose
    /// under tags 2 and 3, though the floats are declared first.
    /// </summary>
    public sealed class StatSimQuote : ProtocolStruct
    {
        private float _fNow;
        private float _fClose;
        private string _sName = string.Empty;
        private string _sDtSecCode = string.Empty;
        public StatSimQuote()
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

        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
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


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sName, 0);
            _os.Write(sDtSecCode, 1);
            _os.Write(fNow, 2);
            _os.Write(fClose, 3);
        }

        /// <summary>
        /// The results for fNow and fClose are cast to float before they are stored, so the stored
        /// values hold only float precision.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sName = _is.Read(sName, 0, false);
            sDtSecCode = _is.Read(sDtSecCode, 1, false);
            fNow = (float)_is.Read(fNow, 2, false);
            fClose = (float)_is.Read(fClose, 3, false);
        }

        /// <summary>
        /// The two floats are printed as stored, after any narrowing in ReadFrom.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sName, "sName");
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(fNow, "fNow");
            _ds.Display(fClose, "fClose");
        }
    }
   
}
