/*
 * Holds one bill record of twenty-four fields: payment time and identifiers, trade type and
 * status, bank and money type, amounts, refund details, a subject name, a data pack, a service fee
 * and a fee rate. WriteTo encodes them under tags 0 to 23 in declaration order, ReadFrom decodes
 * the same tags back into the properties, and Display prints each under its property name. The
 * three methods list the fields in the same order, so a new field needs a tag in WriteTo and
 * ReadFrom and a line in Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WxPayBillItem : ProtocolStruct
    {
        public WxPayBillItem()
        {
        }

        /// <summary>
        /// Every string field starts as string.Empty, so a freshly built item passes empty strings,
        /// not null, to Write for any field never set. sPayTime is itself a string, not a numeric
        /// time, so ordering or date math on it needs parsing by the caller.
        /// </summary>
        private string _sPayTime = string.Empty;

        private string _sAppId = string.Empty;

        private string _sMchId = string.Empty;

        private string _sSubMchId = string.Empty;

        private string _sDeviceNo = string.Empty;

        /// <summary>
        /// sTransactionId and sMchOrderId are stored and encoded independently, and nothing here
        /// checks that either is non-empty or that they belong together.
        /// </summary>
        private string _sTransactionId = string.Empty;

        private string _sMchOrderId = string.Empty;

        private string _sOpenId = string.Empty;

        private string _sTradeType = string.Empty;

        private string _sTradeStatus = string.Empty;

        private string _sPayBank = string.Empty;

        private string _sMoneyType = string.Empty;

        /// <summary>
        /// The amounts iTotalMoney, iEnterRedMoney, iRefundMoney, iEnterRedRefundMoney and
        /// iServiceFee are 32-bit ints with no unit, sign or range rule in this class. Sums of them
        /// follow C# int rules, which wrap on overflow unless computed in a checked context.
        /// </summary>
        private int _iTotalMoney;

        private int _iEnterRedMoney;

        /// <summary>
        /// The refund block keeps its own two id strings, two amounts and a type and status pair,
        /// separate from the payment fields above. Nothing here links them to each other or checks
        /// them against each other.
        /// </summary>
        private string _sWxRefundId = string.Empty;

        private string _sMchRefundId = string.Empty;

        private int _iRefundMoney;

        private int _iEnterRedRefundMoney;

        /// <summary>
        /// sRefundType and sRefundStatus are free strings like sTradeType and sTradeStatus, and
        /// this class enforces no set of allowed values on any of them.
        /// </summary>
        private string _sRefundType = string.Empty;

        private string _sRefundStatus = string.Empty;

        private string _sSubjectName = string.Empty;

        /// <summary>
        /// sMchDataPack is treated here only as a string at tag 21.
        /// </summary>
        private string _sMchDataPack = string.Empty;

        /// <summary>
        /// iServiceFee and fFeeRate are held side by side, and neither is computed from the other.
        /// For example, a fee of 6 with a rate of 0.006 is never compared against iTotalMoney here.
        /// </summary>
        private int _iServiceFee;

        /// <summary>
        /// fFeeRate is the only float, so it goes through the float overloads. A value such as 0.1
        /// is held as the nearest float, not exactly.
        /// </summary>
        private float _fFeeRate;

        public string sPayTime
        {
            get
            {
                return this._sPayTime;
            }
            set
            {
                this._sPayTime = value;
            }
        }
        public string sAppId
        {
            get
            {
                return this._sAppId;
            }
            set
            {
                this._sAppId = value;
            }
        }
        public string sMchId
        {
            get
            {
                return this._sMchId;
            }
            set
            {
                this._sMchId = value;
            }
        }
        public string sSubMchId
        {
            get
            {
                return this._sSubMchId;
            }
            set
            {
                this._sSubMchId = value;
            }
        }
        public string sDeviceNo
        {
            get
            {
                return this._sDeviceNo;
            }
            set
            {
                this._sDeviceNo = value;
            }
        }
        public string sTransactionId
        {
            get
            {
                return this._sTransactionId;
            }
            set
            {
                this._sTransactionId = value;
            }
        }
        public string sMchOrderId
        {
            get
            {
                return this._sMchOrderId;
            }
            set
            {
                this._sMchOrderId = value;
            }
        }
        public string sOpenId
        {
            get
            {
                return this._sOpenId;
            }
            set
            {
                this._sOpenId = value;
            }
        }
        public string sTradeType
        {
            get
            {
                return this._sTradeType;
            }
            set
            {
                this._sTradeType = value;
            }
        }
        public string sTradeStatus
        {
            get
            {
                return this._sTradeStatus;
            }
            set
            {
                this._sTradeStatus = value;
            }
        }
        public string sPayBank
        {
            get
            {
                return this._sPayBank;
            }
            set
            {
                this._sPayBank = value;
            }
        }
        public string sMoneyType
        {
            get
            {
                return this._sMoneyType;
            }
            set
            {
                this._sMoneyType = value;
            }
        }
        public int iTotalMoney
        {
            get
            {
                return this._iTotalMoney;
            }
            set
            {
                this._iTotalMoney = value;
            }
        }
        public int iEnterRedMoney
        {
            get
            {
                return this._iEnterRedMoney;
            }
            set
            {
                this._iEnterRedMoney = value;
            }
        }
        public string sWxRefundId
        {
            get
            {
                return this._sWxRefundId;
            }
            set
            {
                this._sWxRefundId = value;
            }
        }
        public string sMchRefundId
        {
            get
            {
                return this._sMchRefundId;
            }
            set
            {
                this._sMchRefundId = value;
            }
        }
        public int iRefundMoney
        {
            get
            {
                return this._iRefundMoney;
            }
            set
            {
                this._iRefundMoney = value;
            }
        }
        public int iEnterRedRefundMoney
        {
            get
            {
                return this._iEnterRedRefundMoney;
            }
            set
            {
                this._iEnterRedRefundMoney = value;
            }
        }
        public string sRefundType
        {
            get
            {
                return this._sRefundType;
            }
            set
            {
                this._sRefundType = value;
            }
        }
        public string sRefundStatus
        {
            get
            {
                return this._sRefundStatus;
            }
            set
            {
                this._sRefundStatus = value;
            }
        }
        public string sSubjectName
        {
            get
            {
                return this._sSubjectName;
            }
            set
            {
                this._sSubjectName = value;
            }
        }
        public string sMchDataPack
        {
            get
            {
                return this._sMchDataPack;
            }
            set
            {
                this._sMchDataPack = value;
            }
        }
        public int iServiceFee
        {
            get
            {
                return this._iServiceFee;
            }
            set
            {
                this._iServiceFee = value;
            }
        }
        public float fFeeRate
        {
            get
            {
                return this._fFeeRate;
            }
            set
            {
                this._fFeeRate = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Tags run from 0 to 23 in field order. Each tag is what ReadFrom matches on, so a
            // reorder or renumber here needs the same change there and in any peer built to this
            // layout.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sPayTime, 0);
            _os.Write(sAppId, 1);
            _os.Write(sMchId, 2);
            _os.Write(sSubMchId, 3);
            _os.Write(sDeviceNo, 4);
            _os.Write(sTransactionId, 5);
            _os.Write(sMchOrderId, 6);
            _os.Write(sOpenId, 7);
            _os.Write(sTradeType, 8);
            _os.Write(sTradeStatus, 9);
            _os.Write(sPayBank, 10);
            _os.Write(sMoneyType, 11);
            // From tag 12 the types mix: ints at 12, 13, 16, 17 and 22, and the float at 23. The
            // static type of each argument picks the Write overload, so changing a property's type
            // changes which overload encodes it.
            _os.Write(iTotalMoney, 12);
            _os.Write(iEnterRedMoney, 13);
            _os.Write(sWxRefundId, 14);
            _os.Write(sMchRefundId, 15);
            _os.Write(iRefundMoney, 16);
            _os.Write(iEnterRedRefundMoney, 17);
            _os.Write(sRefundType, 18);
            _os.Write(sRefundStatus, 19);
            _os.Write(sSubjectName, 20);
            _os.Write(sMchDataPack, 21);
            _os.Write(iServiceFee, 22);
            _os.Write(fFeeRate, 23);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read gets the same tag WriteTo used and the property's current value, whose
            // type selects the overload. The false argument is passed for every field alike.
            sPayTime = _is.Read(sPayTime, 0, false);
            sAppId = _is.Read(sAppId, 1, false);
            sMchId = _is.Read(sMchId, 2, false);
            sSubMchId = _is.Read(sSubMchId, 3, false);
            sDeviceNo = _is.Read(sDeviceNo, 4, false);
            sTransactionId = _is.Read(sTransactionId, 5, false);
            sMchOrderId = _is.Read(sMchOrderId, 6, false);
            sOpenId = _is.Read(sOpenId, 7, false);
            sTradeType = _is.Read(sTradeType, 8, false);
            sTradeStatus = _is.Read(sTradeStatus, 9, false);
            sPayBank = _is.Read(sPayBank, 10, false);
            sMoneyType = _is.Read(sMoneyType, 11, false);
            iTotalMoney = _is.Read(iTotalMoney, 12, false);
            iEnterRedMoney = _is.Read(iEnterRedMoney, 13, false);
            sWxRefundId = _is.Read(sWxRefundId, 14, false);
            sMchRefundId = _is.Read(sMchRefundId, 15, false);
            iRefundMoney = _is.Read(iRefundMoney, 16, false);
            iEnterRedRefundMoney = _is.Read(iEnterRedRefundMoney, 17, false);
            sRefundType = _is.Read(sRefundType, 18, false);
            sRefundStatus = _is.Read(sRefundStatus, 19, false);
            sSubjectName = _is.Read(sSubjectName, 20, false);
            sMchDataPack = _is.Read(sMchDataPack, 21, false);
            iServiceFee = _is.Read(iServiceFee, 22, false);
            fFeeRate = _is.Read(fFeeRate, 23, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            // Display follows field order and labels each value with a literal string, so renaming
            // a property does not change its label unless the string is edited too.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(sPayTime, "sPayTime");
            _ds.Display(sAppId, "sAppId");
            _ds.Display(sMchId, "sMchId");
            _ds.Display(sSubMchId, "sSubMchId");
            _ds.Display(sDeviceNo, "sDeviceNo");
            _ds.Display(sTransactionId, "sTransactionId");
            _ds.Display(sMchOrderId, "sMchOrderId");
            _ds.Display(sOpenId, "sOpenId");
            _ds.Display(sTradeType, "sTradeType");
            _ds.Display(sTradeStatus, "sTradeStatus");
            _ds.Display(sPayBank, "sPayBank");
            _ds.Display(sMoneyType, "sMoneyType");
            _ds.Display(iTotalMoney, "iTotalMoney");
            _ds.Display(iEnterRedMoney, "iEnterRedMoney");
            _ds.Display(sWxRefundId, "sWxRefundId");
            _ds.Display(sMchRefundId, "sMchRefundId");
            _ds.Display(iRefundMoney, "iRefundMoney");
            _ds.Display(iEnterRedRefundMoney, "iEnterRedRefundMoney");
            _ds.Display(sRefundType, "sRefundType");
            _ds.Display(sRefundStatus, "sRefundStatus");
            _ds.Display(sSubjectName, "sSubjectName");
            _ds.Display(sMchDataPack, "sMchDataPack");
            _ds.Display(iServiceFee, "iServiceFee");
            _ds.Display(fFeeRate, "fFeeRate");
        }
    }
}
