/*
 * Holds one cached payment order as a protocol struct: an integer pay type, an inner
 * DtPayOrderInfo record, an AliPayOrderInfo record, a WxPayOrderInfo record, an iDone integer and
 * a signature string. WriteTo, ReadFrom and Display each walk these six fields in the same order.
 * Each field keeps the same tag, 0 to 5, when written and when read.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserPayOrderCache : ProtocolStruct
    {
        public UserPayOrderCache()
        {
        }
        /// <summary>
        /// Numeric and string fields start at 0 or string.Empty. The three nested records start as
        /// null until they are set or read.
        /// </summary>
        int _iPayType = 0;
        public int iPayType
        {
            get {return _iPayType;}
            set { _iPayType = value; }
        }
        DtPayOrderInfo _stInnerOrder = null;
        public DtPayOrderInfo stInnerOrder
        {
            get {return _stInnerOrder;}
            set { _stInnerOrder = value; }
        }
        AliPayOrderInfo _stAliPay = null;
        public AliPayOrderInfo stAliPay
        {
            get {return _stAliPay;}
            set { _stAliPay = value; }
        }
        WxPayOrderInfo _stWxPay = null;
        public WxPayOrderInfo stWxPay
        {
            get {return _stWxPay;}
            set { _stWxPay = value; }
        }
        int _iDone = 0;
        public int iDone
        {
            get {return _iDone;}
            set { _iDone = value; }
        }
        string _sUserSignStr = string.Empty;
        public string sUserSignStr
        {
            get {return _sUserSignStr;}
            set { _sUserSignStr = value; }
        }

        /// <summary>
        /// Wraps the given stream in a new ProtocolEncodeStream and writes each field under its
        /// tag. A field's tag here must equal its tag in ReadFrom, or decoding would put the value
        /// into another field.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._iPayType, 0);
            _os_.Write(this._stInnerOrder, 1);
            _os_.Write(this._stAliPay, 2);
            _os_.Write(this._stWxPay, 3);
            _os_.Write(this._iDone, 4);
            _os_.Write(this._sUserSignStr, 5);
        }
        /// <summary>
        /// Nested records come back through the generic Read&lt;T&gt;(tag, false) and replace the
        /// current reference. Scalar fields instead pass their present value in with the tag and
        /// take the result back.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iPayType = _is.Read(iPayType, 0, false);
            stInnerOrder = _is.Read<DtPayOrderInfo>(1, false);
            stAliPay = _is.Read<AliPayOrderInfo>(2, false);
            stWxPay = _is.Read<WxPayOrderInfo>(3, false);
            iDone = _is.Read(iDone, 4, false);
            sUserSignStr = _is.Read(sUserSignStr, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_iPayType, "iPayType");
            _ds_.Display<DtPayOrderInfo>(_stInnerOrder, "stInnerOrder");
            _ds_.Display<AliPayOrderInfo>(_stAliPay, "stAliPay");
            _ds_.Display<WxPayOrderInfo>(_stWxPay, "stWxPay");
            _ds_.Display(_iDone, "iDone");
            _ds_.Display(_sUserSignStr, "sUserSignStr");
        }
    }
}
