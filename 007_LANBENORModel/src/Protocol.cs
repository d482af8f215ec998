/*
 * Defines message and record types for a tagged binary protocol. Each class deriving from
 * ProtocolStruct keeps its fields in private auto-properties and exposes them through public
 * properties that only forward to them. It also overrides WriteTo, ReadFrom and Display: WriteTo
 * writes the fields with consecutive numeric tags starting at 0, ReadFrom reads each field back
 * under the same tag, and Display prints them in that order under their public names. Nested types
 * and lists are handled through generic Write, Read and Display overloads. OrderNotify stands
 * apart as a plain property bag with nullable values and no encoding methods.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Carries a URL, a keyword with a use flag, a method code and a delay in seconds. The delay
    /// defaults to 3, the other integers start at 0 and both strings start empty.
    /// </summary>
    public sealed class OpenUrlRsp : ProtocolStruct
    {
        /// <summary>
        /// State lives in private auto-properties; the public properties further down only forward
        /// to them, so callers and the encode/decode methods see exactly the same values.
        /// </summary>
        private int _iUseKeyword
        {
            get;
            set;
        }
        private int _enmOpenUrlMethod
        {
            get;
            set;
        }
        private string _sURL
        {
            get;
            set;
        }
        private string _sKeyword
        {
            get;
            set;
        }
        private int _iOpenUrlDelaySeconds
        {
            get;
            set;
        }
        public OpenUrlRsp()
        {
            // Strings start empty rather than null. These same values are what ReadFrom later
            // hands to the decoder as each field's current value.
            _sURL = string.Empty;
            _sKeyword = string.Empty;
            // Non-zero default: an instance built here and encoded without setting
            // iOpenUrlDelaySeconds sends 3, not 0.
            _iOpenUrlDelaySeconds = 3;
        }
        public string sURL
        {
            get { return _sURL; }
            set { _sURL = value; }
        }
        public string sKeyword
        {
            get { return _sKeyword; }
            set { _sKeyword = value; }
        }
        public int iUseKeyword
        {
            get { return _iUseKeyword; }
            set { _iUseKeyword = value; }
        }
        public int enmOpenUrlMethod
        {
            get { return _enmOpenUrlMethod; }
            set { _enmOpenUrlMethod = value; }
        }
        public int iOpenUrlDelaySeconds
        {
            get { return _iOpenUrlDelaySeconds; }
            set { _iOpenUrlDelaySeconds = value; }
        }
        /// <summary>
        /// Tags 0 to 4 follow declaration order, and ReadFrom uses the same tag for each field.
        /// Renumbering or reusing a tag on one side only leaves the encoder and decoder disagreeing
        /// about which value is which.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Each WriteTo builds a fresh ProtocolEncodeStream around the stream it is given and
            // writes through that wrapper, not through es directly.
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_sURL, 0);
            stream.Write(_sKeyword, 1);
            stream.Write(_iUseKeyword, 2);
            stream.Write(_enmOpenUrlMethod, 3);
            stream.Write(_iOpenUrlDelaySeconds, 4);
        }
        /// <summary>
        /// Each Read call receives the field's present value along with the tag, and its result
        /// overwrites the field. On a fresh object, the constructor defaults are what get passed
        /// in.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sURL = _is.Read(_sURL, 0, false);
            _sKeyword = _is.Read(_sKeyword, 1, false);
            _iUseKeyword = _is.Read(_iUseKeyword, 2, false);
            _enmOpenUrlMethod = _is.Read(_enmOpenUrlMethod, 3, false);
            _iOpenUrlDelaySeconds = _is.Read(_iOpenUrlDelaySeconds, 4, false);
        }
        /// <summary>
        /// A new ProtocolDisplayer is made per call at the given level. Labels are the public
        /// property names, not the private backing names, and they appear in tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_sURL, "sURL");
            displayer.Display(_sKeyword, "sKeyword");
            displayer.Display(_iUseKeyword, "iUseKeyword");
            displayer.Display(_enmOpenUrlMethod, "enmOpenUrlMethod");
            displayer.Display(_iOpenUrlDelaySeconds, "iOpenUrlDelaySeconds");
        }
    }

    /// <summary>
    /// Pairs an integer type code with a raw byte payload. The payload is not interpreted here and
    /// stays null until it is set or read.
    /// </summary>
    public sealed class OperInfo : ProtocolStruct
    {
        private int _eType
        {
            get;
            set;
        }
        private byte[] _vOperContent
        {
            get;
            set;
        }
        public OperInfo()
        {
        }
        public int eType
        {
            get { return _eType; }
            set { _eType = value; }
        }
        public byte[] vOperContent
        {
            get { return _vOperContent; }
            set { _vOperContent = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_eType, 0);
            // The byte array goes through its own Write overload. The constructor never allocates
            // one, so on an unfilled instance a null reference is passed.
            stream.Write(_vOperContent, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _eType = _is.Read(_eType, 0, false);
            // Decoding passes the current array (null on a fresh instance) and keeps whatever
            // array the decoder returns.
            _vOperContent = _is.Read(_vOperContent, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_eType, "eType");
            // The array itself is handed to ProtocolDisplayer; how it is rendered is decided
            // there.
            displayer.Display(_vOperContent, "vOperContent");
        }
    }

    /// <summary>
    /// Yearly figures: a year string, two floats and a nested list of SeasonOperatingRevenue
    /// entries carried under tag 3.
    /// </summary>
    public sealed class OperatingRevenue : ProtocolStruct
    {
        private string _sYear
        {
            get;
            set;
        }
        private float _fIncome
        {
            get;
            set;
        }
        private float _fYearOnYear
        {
            get;
            set;
        }
        /// <summary>
        /// Left null by the constructor, unlike _sYear, so callers that add entries must assign a
        /// list first.
        /// </summary>
        private List<SeasonOperatingRevenue> _vtSeasonOperatingRevenue
        {
            get;
            set;
        }
        public OperatingRevenue()
        {
            _sYear = string.Empty;
        }
        public string sYear
        {
            get { return _sYear; }
            set { _sYear = value; }
        }
        public float fIncome
        {
            get { return _fIncome; }
            set { _fIncome = value; }
        }
        public float fYearOnYear
        {
            get { return _fYearOnYear; }
            set { _fYearOnYear = value; }
        }
        public List<SeasonOperatingRevenue> vtSeasonOperatingRevenue
        {
            get { return _vtSeasonOperatingRevenue; }
            set { _vtSeasonOperatingRevenue = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_sYear, 0);
            stream.Write(_fIncome, 1);
            stream.Write(_fYearOnYear, 2);
            // The generic Write<T> overload encodes the whole list under one tag, with
            // SeasonOperatingRevenue as the element type.
            stream.Write<SeasonOperatingRevenue>(_vtSeasonOperatingRevenue, 3);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sYear = _is.Read(_sYear, 0, false);
            _fIncome = _is.Read(_fIncome, 1, false);
            _fYearOnYear = _is.Read(_fYearOnYear, 2, false);
            // The list overload of Read receives the existing list (null on a fresh object), and
            // its result replaces the field.
            _vtSeasonOperatingRevenue = _is.Read<SeasonOperatingRevenue>(_vtSeasonOperatingRevenue, 3, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_sYear, "sYear");
            displayer.Display(_fIncome, "fIncome");
            displayer.Display(_fYearOnYear, "fYearOnYear");
            // The generic Display<T> overload prints the list under one label after the three
            // scalar fields.
            displayer.Display<SeasonOperatingRevenue>(_vtSeasonOperatingRevenue, "vtSeasonOperatingRevenue");
        }
    }

    /// <summary>
    /// Bundles a FeedItem with an AccountInfo under tags 0 and 1. The constructor leaves both
    /// references null.
    /// </summary>
    public sealed class OpinionItem : ProtocolStruct
    {
        private FeedItem _stFeedItem
        {
            get;
            set;
        }
        private AccountInfo _stAccountInfo
        {
            get;
            set;
        }
        public OpinionItem()
        {
        }
        public FeedItem stFeedItem
        {
            get { return _stFeedItem; }
            set { _stFeedItem = value; }
        }
        public AccountInfo stAccountInfo
        {
            get { return _stAccountInfo; }
            set { _stAccountInfo = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            // Nested structures are passed to Write as whole objects. On an unfilled OpinionItem,
            // both references are null when they reach these calls.
            stream.Write(_stFeedItem, 0);
            stream.Write(_stAccountInfo, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // These reads use a generic overload that takes only the tag and the flag. The current
            // object is not passed in, and the returned value replaces the field outright.
            _stFeedItem = _is.Read<FeedItem>(0, false);
            _stAccountInfo = _is.Read<AccountInfo>(1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            // The type argument of each Display<T> call names the nested structure being printed.
            displayer.Display<FeedItem>(_stFeedItem, "stFeedItem");
            displayer.Display<AccountInfo>(_stAccountInfo, "stAccountInfo");
        }
    }

    /// <summary>
    /// Request with a date integer, a list of code strings and a limit flag, under tags 0 to 2.
    /// </summary>
    public sealed class OptionalStockReq : ProtocolStruct
    {
        private int _iDate
        {
            get;
            set;
        }
        /// <summary>
        /// Null until assigned. The constructor sets nothing, so all three fields start at their
        /// type defaults.
        /// </summary>
        private List<string> _vDtSecCode
        {
            get;
            set;
        }
        private int _iLimitFlag
        {
            get;
            set;
        }
        public OptionalStockReq()
        {
        }
        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }
        public List<string> vDtSecCode
        {
            get { return _vDtSecCode; }
            set { _vDtSecCode = value; }
        }
        public int iLimitFlag
        {
            get { return _iLimitFlag; }
            set { _iLimitFlag = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_iDate, 0);
            // The explicit string type argument selects the list overload, so the whole list goes
            // under tag 1 rather than as a single string.
            stream.Write<string>(_vDtSecCode, 1);
            stream.Write(_iLimitFlag, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iDate = _is.Read(_iDate, 0, false);
            _vDtSecCode = _is.Read<string>(_vDtSecCode, 1, false);
            // The list occupies only tag 1, so _iLimitFlag stays at tag 2 whatever the list
            // length.
            _iLimitFlag = _is.Read(_iLimitFlag, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_iDate, "iDate");
            displayer.Display<string>(_vDtSecCode, "vDtSecCode");
            displayer.Display(_iLimitFlag, "iLimitFlag");
        }
    }

    /// <summary>
    /// Response with a return code and message, followed by a list of ConstituentStock under tag 2.
    /// </summary>
    public sealed class OptionalStockRsp : ProtocolStruct
    {
        private int _iRetCode
        {
            get;
            set;
        }
        private string _sRetMsg
        {
            get;
            set;
        }
        private List<ConstituentStock> _vConstituentStock
        {
            get;
            set;
        }
        public OptionalStockRsp()
        {
            // Only the message gets a non-null default; the list stays null until assigned or
            // read.
            _sRetMsg = string.Empty;
        }
        public int iRetCode
        {
            get { return _iRetCode; }
            set { _iRetCode = value; }
        }
        public string sRetMsg
        {
            get { return _sRetMsg; }
            set { _sRetMsg = value; }
        }
        public List<ConstituentStock> vConstituentStock
        {
            get { return _vConstituentStock; }
            set { _vConstituentStock = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_iRetCode, 0);
            stream.Write(_sRetMsg, 1);
            stream.Write<ConstituentStock>(_vConstituentStock, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iRetCode = _is.Read(_iRetCode, 0, false);
            // Return code and message are read first under tags 0 and 1, in the same order WriteTo
            // wrote them.
            _sRetMsg = _is.Read(_sRetMsg, 1, false);
            _vConstituentStock = _is.Read<ConstituentStock>(_vConstituentStock, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_iRetCode, "iRetCode");
            displayer.Display(_sRetMsg, "sRetMsg");
            displayer.Display<ConstituentStock>(_vConstituentStock, "vConstituentStock");
        }
    }

    /// <summary>
    /// One order record with nine fields tagged 0 to 8: integer date and time, a float price, a
    /// 64-bit volume, an integer flag, two strings, an index and a channel number.
    /// </summary>
    public sealed class OrderDesc : ProtocolStruct
    {
        private int _iDate
        {
            get;
            set;
        }
        private int _iTime
        {
            get;
            set;
        }
        private float _fPrice
        {
            get;
            set;
        }
        /// <summary>
        /// Volume is a long, so it goes through the 64-bit Write and Read overloads, unlike the int
        /// fields around it.
        /// </summary>
        private long _lVolume
        {
            get;
            set;
        }
        private int _iBSFlag
        {
            get;
            set;
        }
        private string _sTransKind
        {
            get;
            set;
        }
        private string _sTransCode
        {
            get;
            set;
        }
        private int _iOrderIndex
        {
            get;
            set;
        }
        private int _iChannelNO
        {
            get;
            set;
        }
        /// <summary>
        /// Only the two strings are initialised; every numeric field starts at 0.
        /// </summary>
        public OrderDesc()
        {
            _sTransKind = string.Empty;
            _sTransCode = string.Empty;
        }
        public int iDate
        {
            get { return _iDate; }
            set { _iDate = value; }
        }
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }
        public float fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }
        public long lVolume
        {
            get { return _lVolume; }
            set { _lVolume = value; }
        }
        public int iBSFlag
        {
            get { return _iBSFlag; }
            set { _iBSFlag = value; }
        }
        public string sTransKind
        {
            get { return _sTransKind; }
            set { _sTransKind = value; }
        }
        public string sTransCode
        {
            get { return _sTransCode; }
            set { _sTransCode = value; }
        }
        public int iOrderIndex
        {
            get { return _iOrderIndex; }
            set { _iOrderIndex = value; }
        }
        public int iChannelNO
        {
            get { return _iChannelNO; }
            set { _iChannelNO = value; }
        }
        /// <summary>
        /// Nine writes in tag order 0 to 8. A new field needs the next free tag, 9, used
        /// identically in WriteTo and ReadFrom, plus a matching Display line, to keep all three
        /// aligned.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_iDate, 0);
            stream.Write(_iTime, 1);
            stream.Write(_fPrice, 2);
            stream.Write(_lVolume, 3);
            stream.Write(_iBSFlag, 4);
            stream.Write(_sTransKind, 5);
            stream.Write(_sTransCode, 6);
            stream.Write(_iOrderIndex, 7);
            stream.Write(_iChannelNO, 8);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads use the same tags 0 to 8 as WriteTo. Each field's current value (0 or empty on
            // a new instance) is passed in and replaced by the result.
            _iDate = _is.Read(_iDate, 0, false);
            _iTime = _is.Read(_iTime, 1, false);
            _fPrice = _is.Read(_fPrice, 2, false);
            _lVolume = _is.Read(_lVolume, 3, false);
            _iBSFlag = _is.Read(_iBSFlag, 4, false);
            _sTransKind = _is.Read(_sTransKind, 5, false);
            _sTransCode = _is.Read(_sTransCode, 6, false);
            _iOrderIndex = _is.Read(_iOrderIndex, 7, false);
            _iChannelNO = _is.Read(_iChannelNO, 8, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_iDate, "iDate");
            displayer.Display(_iTime, "iTime");
            displayer.Display(_fPrice, "fPrice");
            displayer.Display(_lVolume, "lVolume");
            displayer.Display(_iBSFlag, "iBSFlag");
            displayer.Display(_sTransKind, "sTransKind");
            displayer.Display(_sTransCode, "sTransCode");
            displayer.Display(_iOrderIndex, "iOrderIndex");
            displayer.Display(_iChannelNO, "iChannelNO");
        }
    }

    /// <summary>
    /// Five string fields, all set to empty in the constructor, so a fresh instance hands no null
    /// string to the encoder.
    /// </summary>
    public sealed class OrderExtraInfo : ProtocolStruct
    {
        private string _sPhoneNum
        {
            get;
            set;
        }
        private string _sClassId
        {
            get;
            set;
        }
        private string _sZJOrderId
        {
            get;
            set;
        }
        private string _sZJOrderNumber
        {
            get;
            set;
        }
        private string _sZJOrderKey
        {
            get;
            set;
        }
        public OrderExtraInfo()
        {
            _sPhoneNum = string.Empty;
            _sClassId = string.Empty;
            _sZJOrderId = string.Empty;
            _sZJOrderNumber = string.Empty;
            _sZJOrderKey = string.Empty;
        }
        public string sPhoneNum
        {
            get { return _sPhoneNum; }
            set { _sPhoneNum = value; }
        }
        public string sClassId
        {
            get { return _sClassId; }
            set { _sClassId = value; }
        }
        public string sZJOrderId
        {
            get { return _sZJOrderId; }
            set { _sZJOrderId = value; }
        }
        public string sZJOrderNumber
        {
            get { return _sZJOrderNumber; }
            set { _sZJOrderNumber = value; }
        }
        public string sZJOrderKey
        {
            get { return _sZJOrderKey; }
            set { _sZJOrderKey = value; }
        }
        /// <summary>
        /// Tag numbers follow declaration order, 0 to 4, and ReadFrom mirrors them one for one.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_sPhoneNum, 0);
            stream.Write(_sClassId, 1);
            stream.Write(_sZJOrderId, 2);
            stream.Write(_sZJOrderNumber, 3);
            stream.Write(_sZJOrderKey, 4);
        }
        /// <summary>
        /// The empty strings from the constructor are passed as current values and replaced by
        /// whatever the decoder returns.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sPhoneNum = _is.Read(_sPhoneNum, 0, false);
            _sClassId = _is.Read(_sClassId, 1, false);
            _sZJOrderId = _is.Read(_sZJOrderId, 2, false);
            _sZJOrderNumber = _is.Read(_sZJOrderNumber, 3, false);
            _sZJOrderKey = _is.Read(_sZJOrderKey, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_sPhoneNum, "sPhoneNum");
            displayer.Display(_sClassId, "sClassId");
            displayer.Display(_sZJOrderId, "sZJOrderId");
            displayer.Display(_sZJOrderNumber, "sZJOrderNumber");
            displayer.Display(_sZJOrderKey, "sZJOrderKey");
        }
    }

    /// <summary>
    /// Wraps a single string under tag 0; its encoding carries nothing else.
    /// </summary>
    public sealed class OrderIdMap4YPCache : ProtocolStruct
    {
        private string _sInnerOrderId
        {
            get;
            set;
        }
        public OrderIdMap4YPCache()
        {
            _sInnerOrderId = string.Empty;
        }
        public string sInnerOrderId
        {
            get { return _sInnerOrderId; }
            set { _sInnerOrderId = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_sInnerOrderId, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sInnerOrderId = _is.Read(_sInnerOrderId, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_sInnerOrderId, "sInnerOrderId");
        }
    }

    /// <summary>
    /// An int count and a long volume under tags 0 and 1, both starting at 0.
    /// </summary>
    public sealed class OrderInfo : ProtocolStruct
    {
        private int _iOrderNum
        {
            get;
            set;
        }
        private long _lOrderVol
        {
            get;
            set;
        }
        public OrderInfo()
        {
        }
        public int iOrderNum
        {
            get { return _iOrderNum; }
            set { _iOrderNum = value; }
        }
        public long lOrderVol
        {
            get { return _lOrderVol; }
            set { _lOrderVol = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_iOrderNum, 0);
            stream.Write(_lOrderVol, 1);
        }
        /// <summary>
        /// The overload is chosen by the static type of the value passed in: _iOrderNum goes
        /// through the int Read and _lOrderVol through the long one.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _iOrderNum = _is.Read(_iOrderNum, 0, false);
            _lOrderVol = _is.Read(_lOrderVol, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_iOrderNum, "iOrderNum");
            displayer.Display(_lOrderVol, "lOrderVol");
        }
    }

    /// <summary>
    /// Plain data holder. It does not derive from ProtocolStruct and has no WriteTo, ReadFrom or
    /// Display, so none of the tag rules in the other classes apply to it.
    /// </summary>
    public class OrderNotify
    {
        /// <summary>
        /// The nullable ints let a missing value be told apart from 0.
        /// </summary>
        private int? _userId
        {
            get;
            set;
        }
        private string _orderId
        {
            get;
            set;
        }
        private string _productId
        {
            get;
            set;
        }
        private int? _status
        {
            get;
            set;
        }
        private int? _checkStatus
        {
            get;
            set;
        }
        private string _url
        {
            get;
            set;
        }
        private string _area
        {
            get;
            set;
        }
        private string _imgUrl
        {
            get;
            set;
        }
        private string _productName
        {
            get;
            set;
        }
        private string _content
        {
            get;
            set;
        }
        private string _onlineOrderId
        {
            get;
            set;
        }
        private string _button
        {
            get;
            set;
        }
        /// <summary>
        /// The timestamp is kept as a string; no parsing or format is applied here.
        /// </summary>
        private string _timestamp
        {
            get;
            set;
        }
        private string _circleId
        {
            get;
            set;
        }
        /// <summary>
        /// The three is- fields differ in type: isCustom is a string, while isRenew and isOnline
        /// are int?, so they cannot be compared or set the same way.
        /// </summary>
        private string _isCustom
        {
            get;
            set;
        }
        private int? _isRenew
        {
            get;
            set;
        }
        private string _riskGrade
        {
            get;
            set;
        }
        private int? _isOnline
        {
            get;
            set;
        }
        /// <summary>
        /// Empty constructor: every string and nullable int starts null, none empty.
        /// </summary>
        public OrderNotify()
        {
        }
        public int? userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        public string orderId
        {
            get { return _orderId; }
            set { _orderId = value; }
        }
        public string productId
        {
            get { return _productId; }
            set { _productId = value; }
        }
        public int? status
        {
            get { return _status; }
            set { _status = value; }
        }
        public int? checkStatus
        {
            get { return _checkStatus; }
            set { _checkStatus = value; }
        }
        public string url
        {
            get { return _url; }
            set { _url = value; }
        }
        public string area
        {
            get { return _area; }
            set { _area = value; }
        }
        public string imgUrl
        {
            get { return _imgUrl; }
            set { _imgUrl = value; }
        }
        public string productName
        {
            get { return _productName; }
            set { _productName = value; }
        }
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        public string onlineOrderId
        {
            get { return _onlineOrderId; }
            set { _onlineOrderId = value; }
        }
        public string button
        {
            get { return _button; }
            set { _button = value; }
        }
        public string timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }
        public string circleId
        {
            get { return _circleId; }
            set { _circleId = value; }
        }
        public string isCustom
        {
            get { return _isCustom; }
            set { _isCustom = value; }
        }
        public int? isRenew
        {
            get { return _isRenew; }
            set { _isRenew = value; }
        }
        public string riskGrade
        {
            get { return _riskGrade; }
            set { _riskGrade = value; }
        }
        public int? isOnline
        {
            get { return _isOnline; }
            set { _isOnline = value; }
        }
    }

    /// <summary>
    /// Request with a code string, a type integer and a byte-array identifier under tags 0 to 2.
    /// </summary>
    public sealed class OrderQueueReq : ProtocolStruct
    {
        private string _sDtSecCode
        {
            get;
            set;
        }
        private int _iType
        {
            get;
            set;
        }
        /// <summary>
        /// Null on a new instance; the constructor only initialises _sDtSecCode.
        /// </summary>
        private byte[] _vGuid
        {
            get;
            set;
        }
        public OrderQueueReq()
        {
            _sDtSecCode = string.Empty;
        }
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }
        public int iType
        {
            get { return _iType; }
            set { _iType = value; }
        }
        public byte[] vGuid
        {
            get { return _vGuid; }
            set { _vGuid = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_sDtSecCode, 0);
            stream.Write(_iType, 1);
            stream.Write(_vGuid, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sDtSecCode = _is.Read(_sDtSecCode, 0, false);
            _iType = _is.Read(_iType, 1, false);
            // The current array (null on a new instance) is passed in, and the returned array
            // replaces it.
            _vGuid = _is.Read(_vGuid, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_sDtSecCode, "sDtSecCode");
            displayer.Display(_iType, "iType");
            displayer.Display(_vGuid, "vGuid");
        }
    }

    /// <summary>
    /// Response with a code string, a side integer, a float price, an int count and a list of ints
    /// under tags 0 to 4.
    /// </summary>
    public sealed class OrderQueueRsp : ProtocolStruct
    {
        private string _sDtSecCode
        {
            get;
            set;
        }
        private int _iSide
        {
            get;
            set;
        }
        private float _fPrice
        {
            get;
            set;
        }
        private int _iActualOrderNum
        {
            get;
            set;
        }
        /// <summary>
        /// The count in _iActualOrderNum and the length of this list are stored separately, and
        /// nothing here keeps them consistent.
        /// </summary>
        private List<int> _vOrderQueue
        {
            get;
            set;
        }
        public OrderQueueRsp()
        {
            _sDtSecCode = string.Empty;
        }
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }
        public int iSide
        {
            get { return _iSide; }
            set { _iSide = value; }
        }
        public float fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }
        public int iActualOrderNum
        {
            get { return _iActualOrderNum; }
            set { _iActualOrderNum = value; }
        }
        public List<int> vOrderQueue
        {
            get { return _vOrderQueue; }
            set { _vOrderQueue = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_sDtSecCode, 0);
            stream.Write(_iSide, 1);
            stream.Write(_fPrice, 2);
            stream.Write(_iActualOrderNum, 3);
            // The int type argument selects the list overload, so the whole list goes under tag 4.
            stream.Write<int>(_vOrderQueue, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sDtSecCode = _is.Read(_sDtSecCode, 0, false);
            _iSide = _is.Read(_iSide, 1, false);
            _fPrice = _is.Read(_fPrice, 2, false);
            _iActualOrderNum = _is.Read(_iActualOrderNum, 3, false);
            _vOrderQueue = _is.Read<int>(_vOrderQueue, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_sDtSecCode, "sDtSecCode");
            displayer.Display(_iSide, "iSide");
            displayer.Display(_fPrice, "fPrice");
            displayer.Display(_iActualOrderNum, "iActualOrderNum");
            displayer.Display<int>(_vOrderQueue, "vOrderQueue");
        }
    }

    /// <summary>
    /// Record with a code string, a time, a trade number, a float price, a long volume, a
    /// single-byte kind and an order number under tags 0 to 6.
    /// </summary>
    public sealed class OrderRecDesc : ProtocolStruct
    {
        private string _sDtSecCode
        {
            get;
            set;
        }
        private int _iTime
        {
            get;
            set;
        }
        private int _iTradeNo
        {
            get;
            set;
        }
        private float _fPrice
        {
            get;
            set;
        }
        private long _lVolume
        {
            get;
            set;
        }
        /// <summary>
        /// Held as a byte, which limits the kind to 0 to 255. Decoding widens and then narrows it,
        /// as ReadFrom shows.
        /// </summary>
        private byte _cOrderKind
        {
            get;
            set;
        }
        private int _iOrderNo
        {
            get;
            set;
        }
        public OrderRecDesc()
        {
            _sDtSecCode = string.Empty;
        }
        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }
        public int iTradeNo
        {
            get { return _iTradeNo; }
            set { _iTradeNo = value; }
        }
        public float fPrice
        {
            get { return _fPrice; }
            set { _fPrice = value; }
        }
        public long lVolume
        {
            get { return _lVolume; }
            set { _lVolume = value; }
        }
        public byte cOrderKind
        {
            get { return _cOrderKind; }
            set { _cOrderKind = value; }
        }
        public int iOrderNo
        {
            get { return _iOrderNo; }
            set { _iOrderNo = value; }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
            stream.Write(_sDtSecCode, 0);
            stream.Write(_iTime, 1);
            stream.Write(_iTradeNo, 2);
            stream.Write(_fPrice, 3);
            stream.Write(_lVolume, 4);
            // Written with the byte overload of Write, whereas ReadFrom reads it back through the
            // short overload.
            stream.Write(_cOrderKind, 5);
            stream.Write(_iOrderNo, 6);
        }
        /// <summary>
        /// Fields are read in tag order 0 to 6, mirroring WriteTo.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sDtSecCode = _is.Read(_sDtSecCode, 0, false);
            _iTime = _is.Read(_iTime, 1, false);
            _iTradeNo = _is.Read(_iTradeNo, 2, false);
            _fPrice = _is.Read(_fPrice, 3, false);
            _lVolume = _is.Read(_lVolume, 4, false);
            // The byte is widened to short to pick the short Read overload, and the result is cast
            // back to byte. In the default unchecked context that keeps only the low 8 bits: a
            // decoded 300 (0x12C) becomes 44 (0x2C), and a decoded -1 becomes 255.
            _cOrderKind = (byte)_is.Read((short)_cOrderKind, 5, false);
            _iOrderNo = _is.Read(_iOrderNo, 6, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(_sDtSecCode, "sDtSecCode");
            displayer.Display(_iTime, "iTime");
            displayer.Display(_iTradeNo, "iTradeNo");
            displayer.Display(_fPrice, "fPrice");
            displayer.Display(_lVolume, "lVolume");
            // Display receives the byte value directly, not the short used during decoding.
            displayer.Display(_cOrderKind, "cOrderKind");
            displayer.Display(_iOrderNo, "iOrderNo");
        }
    }
}
