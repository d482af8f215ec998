/*
 * Request and response structs for a back-trace of one security. StockBackTraceReq pairs a
 * UserInfo with a security code, and StockBackTraceRsp returns two StockBackTraceRst results. Each
 * result holds a code, a strategy type, a holding-day count and two float values. Nested structs
 * are written by passing the object itself to the encoder and are read back with the generic
 * Read<T>, which takes only the tag. Strings, ints and floats go into Read with their current
 * value.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockBackTraceReq : ProtocolStruct
    {
        /// <summary>
        /// Starts null; WriteTo passes whatever is set, including null, to the encoder.
        /// </summary>
        private UserInfo _stUserInfo;
        private string _sDtSecCode = string.Empty;
        public StockBackTraceReq()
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


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(sDtSecCode, 1);
        }

        /// <summary>
        /// The UserInfo comes from Read&lt;UserInfo&gt; with tag 0 and no current value, so the
        /// existing stUserInfo object is not handed to the decoder; the result replaces it.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            sDtSecCode = _is.Read(sDtSecCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(sDtSecCode, "sDtSecCode");
        }
    }

    /// <summary>
    /// Two results of the same type: stMaxIncRst under tag 0 and stMaxWinRst under tag 1.
    /// </summary>
    public sealed class StockBackTraceRsp : ProtocolStruct
    {
        private StockBackTraceRst _stMaxIncRst;
        private StockBackTraceRst _stMaxWinRst;
        public StockBackTraceRsp()
        {
        }

        public StockBackTraceRst stMaxIncRst
        {
            get
            {
                return _stMaxIncRst;
            }
            set
            {
                _stMaxIncRst = value;
            }
        }

        public StockBackTraceRst stMaxWinRst
        {
            get
            {
                return _stMaxWinRst;
            }
            set
            {
                _stMaxWinRst = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stMaxIncRst, 0);
            _os.Write(stMaxWinRst, 1);
        }

        /// <summary>
        /// Both fields are StockBackTraceRst, so only the tag numbers tell them apart; swapping 0
        /// and 1 here but not in WriteTo would exchange the two results without any type error.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stMaxIncRst = _is.Read<StockBackTraceRst>(0, false);
            stMaxWinRst = _is.Read<StockBackTraceRst>(1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stMaxIncRst, "stMaxIncRst");
            _ds.Display(stMaxWinRst, "stMaxWinRst");
        }
    }

    /// <summary>
    /// One back-trace result; wire order is sDtSecCode, e_strategy_type, iHoldDays, fIncRateAvg and
    /// fWinPer under tags 0 to 4, which differs from the field declaration order.
    /// </summary>
    public sealed class StockBackTraceRst : ProtocolStruct
    {
        private int _e_strategy_type;
        private int _iHoldDays;
        private float _fIncRateAvg;
        private float _fWinPer;
        private string _sDtSecCode = string.Empty;
        public StockBackTraceRst()
        {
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

        public int e_strategy_type
        {
            get
            {
                return _e_strategy_type;
            }
            set
            {
                _e_strategy_type = value;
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

        public float fIncRateAvg
        {
            get
            {
                return _fIncRateAvg;
            }
            set
            {
                _fIncRateAvg = value;
            }
        }

        public float fWinPer
        {
            get
            {
                return _fWinPer;
            }
            set
            {
                _fWinPer = value;
            }
        }


        /// <summary>
        /// Each value goes out under the same tag ReadFrom uses for it.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDtSecCode, 0);
            _os.Write(e_strategy_type, 1);
            _os.Write(iHoldDays, 2);
            _os.Write(fIncRateAvg, 3);
            _os.Write(fWinPer, 4);
        }

        /// <summary>
        /// fIncRateAvg and fWinPer are cast to float after decoding, so they keep only float
        /// precision; the string and ints are stored as returned.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDtSecCode = _is.Read(sDtSecCode, 0, false);
            e_strategy_type = _is.Read(e_strategy_type, 1, false);
            iHoldDays = _is.Read(iHoldDays, 2, false);
            fIncRateAvg = (float)_is.Read(fIncRateAvg, 3, false);
            fWinPer = (float)_is.Read(fWinPer, 4, false);
        }

        /// <summary>
        /// Labels repeat the property names as literals, including e_strategy_type with its
        /// underscores.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(e_strategy_type, "e_strategy_type");
            _ds.Display(iHoldDays, "iHoldDays");
            _ds.Display(fIncRateAvg, "fIncRateAvg");
            _ds.Display(fWinPer, "fWinPer");
        }
    }
   
}
