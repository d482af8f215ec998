/*
 * Carries a user's common risk attributes as a protocol struct: an integer risk type plus five
 * boolean flags about expiry, signing, ID card number, ID card picture and phone number. The three
 * overrides walk the six fields in one order with tags 0 to 5. UserRiskCommonAttrRsp nests this
 * struct under its own tag 2.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserRiskCommonAttr : ProtocolStruct
    {
        public UserRiskCommonAttr()
        {
        }
        int _iRiskType = 0;
        public int iRiskType
        {
            get {return _iRiskType;}
            set { _iRiskType = value; }
        }
        /// <summary>
        /// All five flags start false, so a fresh instance writes false under tags 1 to 5 until
        /// they are set.
        /// </summary>
        bool _bExpired = false;
        public bool bExpired
        {
            get {return _bExpired;}
            set { _bExpired = value; }
        }
        bool _bSigned = false;
        public bool bSigned
        {
            get {return _bSigned;}
            set { _bSigned = value; }
        }
        bool _bHasIDCardNum = false;
        public bool bHasIDCardNum
        {
            get {return _bHasIDCardNum;}
            set { _bHasIDCardNum = value; }
        }
        bool _bHasIDCardPic = false;
        public bool bHasIDCardPic
        {
            get {return _bHasIDCardPic;}
            set { _bHasIDCardPic = value; }
        }
        bool _bHasPhoneNum = false;
        public bool bHasPhoneNum
        {
            get {return _bHasPhoneNum;}
            set { _bHasPhoneNum = value; }
        }

        /// <summary>
        /// Tag numbers here and in ReadFrom must stay paired field by field. Giving a flag a
        /// different tag on one side would decode it into another flag.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.Write(this._iRiskType, 0);
            _os_.Write(this._bExpired, 1);
            _os_.Write(this._bSigned, 2);
            _os_.Write(this._bHasIDCardNum, 3);
            _os_.Write(this._bHasIDCardPic, 4);
            _os_.Write(this._bHasPhoneNum, 5);
        }
        /// <summary>
        /// Each field is read with its present value and its tag, and the result overwrites the
        /// property, in the same order WriteTo used.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iRiskType = _is.Read(iRiskType, 0, false);
            bExpired = _is.Read(bExpired, 1, false);
            bSigned = _is.Read(bSigned, 2, false);
            bHasIDCardNum = _is.Read(bHasIDCardNum, 3, false);
            bHasIDCardPic = _is.Read(bHasIDCardPic, 4, false);
            bHasPhoneNum = _is.Read(bHasPhoneNum, 5, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_iRiskType, "iRiskType");
            _ds_.Display(_bExpired, "bExpired");
            _ds_.Display(_bSigned, "bSigned");
            _ds_.Display(_bHasIDCardNum, "bHasIDCardNum");
            _ds_.Display(_bHasIDCardPic, "bHasIDCardPic");
            _ds_.Display(_bHasPhoneNum, "bHasPhoneNum");
        }
    }
}
