/*
 * Describes one security entry as a tagged protocol struct and derives a market, a security type
 * and a stock code from the combined sDtSecCode string. ReadFrom and WriteTo move 23 fields with
 * tags 0 to 23, leaving tag 21 unused, and Display prints the same fields in the same order.
 * MarketNo, StockType and StockCode fill their own backing fields on first read by slicing
 * sDtSecCode and keep that value afterwards. Copy and GenerateStoredItem build new objects from a
 * subset of the fields.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System;
    using System.Collections.Generic;
    using System.Text;

    public sealed class ProSecInfo : ProtocolStruct, IProSecInfo
    {
        /// <summary>
        /// _guid, scode, emarkettype and esectype take no part in ReadFrom, WriteTo or Display, so
        /// they never travel with the encoded struct.
        /// </summary>
        private string _guid;
        private string scode;
        /// <summary>
        /// MarketNo treats E_MT_NO as not yet set; any other stored value stops it from parsing
        /// sDtSecCode.
        /// </summary>
        private E_MARKET_TYPE emarkettype = E_MARKET_TYPE.E_MT_NO;
        /// <summary>
        /// Starts at the enum's default value, which StockType treats as not yet set.
        /// </summary>
        private E_SEC_TYPE esectype;
        private string _sDtSecCode = string.Empty;
        /// <summary>
        /// The price and percentage fields, and the two int times below, start at -1 rather than 0,
        /// and ReadFrom passes these starting values into each Read call.
        /// </summary>
        private float _fHighPrice = -1f;
        private float _fLowPrice = -1f;
        private float _fIncreasePer = -1f;
        private float _fDecreasesPer = -1f;
        private bool _bRecvAnnounce;
        private bool _bRecvResearch;
        private bool _isDel;
        private int _iCreateTime = -1;
        private int _iUpdateTime = -1;
        private string _sName = string.Empty;
        private bool _isHold;
        private CommentInfo _stCommentInfo;
        /// <summary>
        /// isAiAlert and bInitiative start true, unlike the other flags; Copy does not carry them,
        /// so a copy has them true whatever the source held.
        /// </summary>
        private bool _isAiAlert = true;
        private bool _isDKAlert;
        /// <summary>
        /// The two int lists have no initializer and stay null until set or read; Copy leaves them
        /// null.
        /// </summary>
        private List<int> _vBroadcastTime;
        private float _fChipHighPrice = -1f;
        private float _fChipLowPrice = -1f;
        private float _fMainChipHighPrice = -1f;
        private float _fMainChipLowPrice = -1f;
        private List<int> _vStrategyId;
        private long _lUptTimeExt;
        private bool _bInitiative = true;

        public float fChipHighPrice
        {
            get
            {
                return this._fChipHighPrice;
            }
            set
            {
                this._fChipHighPrice = value;
            }
        }

        public float fChipLowPrice
        {
            get
            {
                return this._fChipLowPrice;
            }
            set
            {
                this._fChipLowPrice = value;
            }
        }

        public float fDecreasesPer
        {
            get
            {
                return this._fDecreasesPer;
            }
            set
            {
                this._fDecreasesPer = value;
            }
        }

        public float fHighPrice
        {
            get
            {
                return this._fHighPrice;
            }
            set
            {
                this._fHighPrice = value;
            }
        }

        public float fIncreasePer
        {
            get
            {
                return this._fIncreasePer;
            }
            set
            {
                this._fIncreasePer = value;
            }
        }

        public float fLowPrice
        {
            get
            {
                return this._fLowPrice;
            }
            set
            {
                this._fLowPrice = value;
            }
        }

        public float fMainChipHighPrice
        {
            get
            {
                return this._fMainChipHighPrice;
            }
            set
            {
                this._fMainChipHighPrice = value;
            }
        }

        public float fMainChipLowPrice
        {
            get
            {
                return this._fMainChipLowPrice;
            }
            set
            {
                this._fMainChipLowPrice = value;
            }
        }

        public bool bInitiative
        {
            get
            {
                return this._bInitiative;
            }
            set
            {
                this._bInitiative = value;
            }
        }

        public bool bRecvAnnounce
        {
            get
            {
                return this._bRecvAnnounce;
            }
            set
            {
                this._bRecvAnnounce = value;
            }
        }

        public bool bRecvResearch
        {
            get
            {
                return this._bRecvResearch;
            }
            set
            {
                this._bRecvResearch = value;
            }
        }

        public bool isAiAlert
        {
            get
            {
                return this._isAiAlert;
            }
            set
            {
                this._isAiAlert = value;
            }
        }

        public bool isDel
        {
            get
            {
                return this._isDel;
            }
            set
            {
                this._isDel = value;
            }
        }

        /// <summary>
        /// Code ranges the entry belongs to (015 bubble chart), keyed by E_UNUSUAL_CODE_RANGE: an entry of
        /// the watchlist is one of the user's own stocks. Not sent.
        /// </summary>
        public Dictionary<int, int> mRangeTag { get; } = new Dictionary<int, int> { { (int)E_UNUSUAL_CODE_RANGE.OwnStocks, 1 } };

        public bool isDKAlert
        {
            get
            {
                return this._isDKAlert;
            }
            set
            {
                this._isDKAlert = value;
            }
        }

        public bool isHold
        {
            get
            {
                return this._isHold;
            }
            set
            {
                this._isHold = value;
            }
        }

        public int iCreateTime
        {
            get
            {
                return this._iCreateTime;
            }
            set
            {
                this._iCreateTime = value;
            }
        }

        public int iUpdateTime
        {
            get
            {
                return this._iUpdateTime;
            }
            set
            {
                this._iUpdateTime = value;
            }
        }

        public long lUptTimeExt
        {
            get
            {
                return this._lUptTimeExt;
            }
            set
            {
                this._lUptTimeExt = value;
            }
        }

        /// <summary>
        /// Fills emarkettype from the first two characters of sDtSecCode, but only while it still
        /// equals E_MT_NO and the code is longer than 4 characters. For "0102600000" it tries to
        /// parse "01". Enum.TryParse accepts a numeric string even when no member has that value,
        /// and on failure it writes the enum's default into the field. Once a value other than
        /// E_MT_NO is stored, later changes to sDtSecCode leave it as it is; the setter replaces it
        /// outright.
        /// </summary>
        public E_MARKET_TYPE MarketNo
        {
            get
            {
                if ((this.emarkettype == E_MARKET_TYPE.E_MT_NO) && (this.sDtSecCode.Length > 4))
                {
                    System.Enum.TryParse<E_MARKET_TYPE>(this.sDtSecCode.Substring(0, 2), out this.emarkettype);
                }
                return this.emarkettype;
            }
            set
            {
                this.emarkettype = value;
            }
        }

        /// <summary>
        /// Returns the stored esectype straight away when sDtSecCode is null. Otherwise, while
        /// esectype is still the default and the code is longer than 4 characters, it parses
        /// characters 2 and 3, e.g. "02" from "0102600000". A failed parse leaves the default, so
        /// each later get parses again. A successful parse is kept even if sDtSecCode changes
        /// afterwards.
        /// </summary>
        public E_SEC_TYPE StockType
        {
            get
            {
                if (this.sDtSecCode == null)
                {
                    return this.esectype;
                }
                if ((this.esectype == default(E_SEC_TYPE)) && (this.sDtSecCode.Length > 4))
                {
                    System.Enum.TryParse<E_SEC_TYPE>(this.sDtSecCode.Substring(2, 2), out this.esectype);
                }
                return this.esectype;
            }
            set
            {
                this.esectype = value;
            }
        }

        /// <summary>
        /// Setting a new code does not reset emarkettype, esectype or scode, so values already
        /// derived from an earlier code stay in place.
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return this._sDtSecCode;
            }
            set
            {
                this._sDtSecCode = value;
            }
        }

        public string sName
        {
            get
            {
                return this._sName;
            }
            set
            {
                this._sName = value;
            }
        }

        /// <summary>
        /// Returns scode, first filling it with everything after the fourth character of
        /// sDtSecCode. It does so only when scode is null, empty or whitespace and the code has at
        /// least 5 characters, e.g. "600000" from "0102600000". With a code of 4 characters or
        /// fewer and no scode set, it returns scode unchanged, which is null on a new instance.
        /// </summary>
        public string StockCode
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.scode) && (this.sDtSecCode.Length > 4))
                {
                    this.scode = this.sDtSecCode.Substring(4, this.sDtSecCode.Length - 4);
                }
                return this.scode;
            }
            set
            {
                this.scode = value;
            }
        }

        public CommentInfo stCommentInfo
        {
            get
            {
                return this._stCommentInfo;
            }
            set
            {
                this._stCommentInfo = value;
            }
        }

        public List<int> vBroadcastTime
        {
            get
            {
                return this._vBroadcastTime;
            }
            set
            {
                this._vBroadcastTime = value;
            }
        }

        public List<int> vStrategyId
        {
            get
            {
                return this._vStrategyId;
            }
            set
            {
                this._vStrategyId = value;
            }
        }

        public string guid
        {
            get
            {
                return this._guid;
            }
            set
            {
                this._guid = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sDtSecCode, "sDtSecCode");
            displayer.Display(this.fHighPrice, "fHighPrice");
            displayer.Display(this.fLowPrice, "fLowPrice");
            displayer.Display(this.fIncreasePer, "fIncreasePer");
            displayer.Display(this.fDecreasesPer, "fDecreasesPer");
            displayer.Display(this.bRecvAnnounce, "bRecvAnnounce");
            displayer.Display(this.bRecvResearch, "bRecvResearch");
            displayer.Display(this.isDel, "isDel");
            displayer.Display(this.iCreateTime, "iCreateTime");
            displayer.Display(this.iUpdateTime, "iUpdateTime");
            displayer.Display(this.sName, "sName");
            displayer.Display(this.isHold, "isHold");
            displayer.Display<CommentInfo>(this.stCommentInfo, "stCommentInfo");
            displayer.Display(this.isAiAlert, "isAiAlert");
            displayer.Display(this.isDKAlert, "isDKAlert");
            displayer.Display<int>(this.vBroadcastTime, "vBroadcastTime");
            displayer.Display(this.fChipHighPrice, "fChipHighPrice");
            displayer.Display(this.fChipLowPrice, "fChipLowPrice");
            displayer.Display(this.fMainChipHighPrice, "fMainChipHighPrice");
            displayer.Display(this.fMainChipLowPrice, "fMainChipLowPrice");
            displayer.Display<int>(this.vStrategyId, "vStrategyId");
            displayer.Display(this.lUptTimeExt, "lUptTimeExt");
            displayer.Display(this.bInitiative, "bInitiative");
        }

        /// <summary>
        /// Builds a new ProSecInfo that takes only sDtSecCode, guid, isDel, the two times and sName
        /// from proSecInfo. Every other field keeps its constructor default, such as -1 prices and
        /// null lists. Values set on MarketNo, StockType or StockCode are not carried and are
        /// re-derived from sDtSecCode on first read. A null proSecInfo throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public static ProSecInfo Copy(ProSecInfo proSecInfo)
        {
            return new ProSecInfo { 
                sDtSecCode = proSecInfo.sDtSecCode,
                guid = proSecInfo.guid,
                isDel = proSecInfo.isDel,
                iCreateTime = proSecInfo.iCreateTime,
                iUpdateTime = proSecInfo.iUpdateTime,
                sName = proSecInfo.sName
            };
        }

        /// <summary>
        /// Builds a TProSecInfo stamped with version from the identifying fields. Reading MarketNo
        /// and StockType here may parse sDtSecCode and store the results on this instance as a side
        /// effect. StockCode, prices, flags and lists are not included.
        /// </summary>
        public TProSecInfo GenerateStoredItem(int version)
        {
            return new TProSecInfo { 
                iVersion = version,
                guid = this.guid,
                iCreateTime = this.iCreateTime,
                isDel = this.isDel,
                iUpdateTime = this.iUpdateTime,
                MarketNo = this.MarketNo,
                sDtSecCode = this.sDtSecCode,
                sName = this.sName,
                StockType = this.StockType
            };
        }

        /// <summary>
        /// Reads every encoded field by tag, passing in the current value of each non-struct field
        /// and storing what Read returns; stCommentInfo alone uses Read&lt;T&gt;(tag, false)
        /// without a current value.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDtSecCode = _is.Read(this.sDtSecCode, 0, false);
            this.fHighPrice = _is.Read(this.fHighPrice, 1, false);
            this.fLowPrice = _is.Read(this.fLowPrice, 2, false);
            this.fIncreasePer = _is.Read(this.fIncreasePer, 3, false);
            this.fDecreasesPer = _is.Read(this.fDecreasesPer, 4, false);
            this.bRecvAnnounce = _is.Read(this.bRecvAnnounce, 5, false);
            this.bRecvResearch = _is.Read(this.bRecvResearch, 6, false);
            this.isDel = _is.Read(this.isDel, 7, false);
            this.iCreateTime = _is.Read(this.iCreateTime, 8, false);
            this.iUpdateTime = _is.Read(this.iUpdateTime, 9, false);
            this.sName = _is.Read(this.sName, 10, false);
            this.isHold = _is.Read(this.isHold, 11, false);
            this.stCommentInfo = _is.Read<CommentInfo>(12, false);
            this.isAiAlert = _is.Read(this.isAiAlert, 13, false);
            this.isDKAlert = _is.Read(this.isDKAlert, 14, false);
            this.vBroadcastTime = _is.Read<int>(this.vBroadcastTime, 15, false);
            this.fChipHighPrice = _is.Read(this.fChipHighPrice, 0x10, false);
            this.fChipLowPrice = _is.Read(this.fChipLowPrice, 0x11, false);
            this.fMainChipHighPrice = _is.Read(this.fMainChipHighPrice, 0x12, false);
            this.fMainChipLowPrice = _is.Read(this.fMainChipLowPrice, 0x13, false);
            // vStrategyId takes tag 20 and lUptTimeExt takes 0x16 (22), so tag 21 is read by no
            // field.
            this.vStrategyId = _is.Read<int>(this.vStrategyId, 20, false);
            this.lUptTimeExt = _is.Read(this.lUptTimeExt, 0x16, false);
            this.bInitiative = _is.Read(this.bInitiative, 0x17, false);
        }

        /// <summary>
        /// Mirrors ReadFrom tag for tag through a new ProtocolEncodeStream built on _os. A new
        /// field needs the same unused tag on both sides plus a Display line.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(_os);
            stream.Write(this.sDtSecCode, 0);
            stream.Write(this.fHighPrice, 1);
            stream.Write(this.fLowPrice, 2);
            stream.Write(this.fIncreasePer, 3);
            stream.Write(this.fDecreasesPer, 4);
            stream.Write(this.bRecvAnnounce, 5);
            stream.Write(this.bRecvResearch, 6);
            stream.Write(this.isDel, 7);
            stream.Write(this.iCreateTime, 8);
            stream.Write(this.iUpdateTime, 9);
            stream.Write(this.sName, 10);
            stream.Write(this.isHold, 11);
            stream.Write(this.stCommentInfo, 12);
            stream.Write(this.isAiAlert, 13);
            stream.Write(this.isDKAlert, 14);
            stream.Write<int>(this.vBroadcastTime, 15);
            stream.Write(this.fChipHighPrice, 0x10);
            stream.Write(this.fChipLowPrice, 0x11);
            stream.Write(this.fMainChipHighPrice, 0x12);
            stream.Write(this.fMainChipLowPrice, 0x13);
            stream.Write<int>(this.vStrategyId, 20);
            // 0x16 is 22 and 0x17 is 23; tag 21 has no field on either side.
            stream.Write(this.lUptTimeExt, 0x16);
            stream.Write(this.bInitiative, 0x17);
        }
    }
}
