/*
 * Holds one bill line of 25 fields: 11 identifying strings, then a mix of integer amounts and a
 * few strings. WriteTo emits every property under a fixed tag from 0 to 24 in declaration order.
 * ReadFrom pulls the same tags back into the properties, and Display prints each value next to its
 * property name. The three methods must stay in step: a tag written for one field has to be read
 * into the same field with the same type. Otherwise a round trip puts values into the wrong
 * properties.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Derives from ProtocolStruct and overrides WriteTo, ReadFrom and Display. Every property is a
    /// plain pass-through to its backing field, with no checks or conversion on get or set.
    /// </summary>
    public sealed class AliPayBillItem : ProtocolStruct
    {
        /// <summary>
        /// String fields start as string.Empty, so a newly built item has no null strings until a
        /// setter stores one.
        /// </summary>
        private string m_sTradeNo = string.Empty;
        private string m_sMchOrderId = string.Empty;
        private string m_sTradeType = string.Empty;
        private string m_sSubjectName = string.Empty;
        private string m_sCreateTime = string.Empty;
        private string m_sEndTime = string.Empty;
        private string m_sShopId = string.Empty;
        private string m_sShopName = string.Empty;
        private string m_sOperator = string.Empty;
        private string m_sEndId = string.Empty;
        private string m_sBuyerId = string.Empty;
        /// <summary>
        /// Amount fields are ints starting at zero. An int holds no fraction, so any fractional
        /// amount must be scaled or rounded by the caller before it is stored here.
        /// </summary>
        private int m_iTotalMoney;
        private int m_iReceiveMoney;
        private int m_iRedPackMoney;
        private int m_iJiFenBaoMoney;
        private int m_iAliPreference;
        private int m_iSolderPreference;
        private int m_iCoupon;
        /// <summary>
        /// This string sits between integer amount fields, so the field types in this class are not
        /// grouped by kind.
        /// </summary>
        private string m_sCouponName = string.Empty;
        private int m_iSolderRedPack;
        private int m_iCardMoney;
        private string m_sRefundId = string.Empty;
        private int m_iServiceFee;
        private int m_iDividend;
        private string m_sRemarks = string.Empty;

        public string sTradeNo
        {
            get { return m_sTradeNo; }
            set { m_sTradeNo = value; }
        }

        public string sMchOrderId
        {
            get { return m_sMchOrderId; }
            set { m_sMchOrderId = value; }
        }

        public string sTradeType
        {
            get { return m_sTradeType; }
            set { m_sTradeType = value; }
        }

        public string sSubjectName
        {
            get { return m_sSubjectName; }
            set { m_sSubjectName = value; }
        }

        public string sCreateTime
        {
            get { return m_sCreateTime; }
            set { m_sCreateTime = value; }
        }

        public string sEndTime
        {
            get { return m_sEndTime; }
            set { m_sEndTime = value; }
        }

        public string sShopId
        {
            get { return m_sShopId; }
            set { m_sShopId = value; }
        }

        public string sShopName
        {
            get { return m_sShopName; }
            set { m_sShopName = value; }
        }

        public string sOperator
        {
            get { return m_sOperator; }
            set { m_sOperator = value; }
        }

        public string sEndId
        {
            get { return m_sEndId; }
            set { m_sEndId = value; }
        }

        public string sBuyerId
        {
            get { return m_sBuyerId; }
            set { m_sBuyerId = value; }
        }

        public int iTotalMoney
        {
            get { return m_iTotalMoney; }
            set { m_iTotalMoney = value; }
        }

        public int iReceiveMoney
        {
            get { return m_iReceiveMoney; }
            set { m_iReceiveMoney = value; }
        }

        public int iRedPackMoney
        {
            get { return m_iRedPackMoney; }
            set { m_iRedPackMoney = value; }
        }

        public int iJiFenBaoMoney
        {
            get { return m_iJiFenBaoMoney; }
            set { m_iJiFenBaoMoney = value; }
        }

        public int iAliPreference
        {
            get { return m_iAliPreference; }
            set { m_iAliPreference = value; }
        }

        public int iSolderPreference
        {
            get { return m_iSolderPreference; }
            set { m_iSolderPreference = value; }
        }

        public int iCoupon
        {
            get { return m_iCoupon; }
            set { m_iCoupon = value; }
        }

        public string sCouponName
        {
            get { return m_sCouponName; }
            set { m_sCouponName = value; }
        }

        public int iSolderRedPack
        {
            get { return m_iSolderRedPack; }
            set { m_iSolderRedPack = value; }
        }

        public int iCardMoney
        {
            get { return m_iCardMoney; }
            set { m_iCardMoney = value; }
        }

        public string sRefundId
        {
            get { return m_sRefundId; }
            set { m_sRefundId = value; }
        }

        public int iServiceFee
        {
            get { return m_iServiceFee; }
            set { m_iServiceFee = value; }
        }

        public int iDividend
        {
            get { return m_iDividend; }
            set { m_iDividend = value; }
        }

        public string sRemarks
        {
            get { return m_sRemarks; }
            set { m_sRemarks = value; }
        }

        /// <summary>
        /// Writes the fields in tag order 0 to 24. The tag is the key ReadFrom uses to put each
        /// value back, so reusing or shifting a tag changes which property an encoded value lands
        /// in. A new field needs an unused tag, such as 25, added in both methods.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sTradeNo, 0);
            _es.Write(sMchOrderId, 1);
            _es.Write(sTradeType, 2);
            _es.Write(sSubjectName, 3);
            _es.Write(sCreateTime, 4);
            _es.Write(sEndTime, 5);
            _es.Write(sShopId, 6);
            _es.Write(sShopName, 7);
            _es.Write(sOperator, 8);
            _es.Write(sEndId, 9);
            _es.Write(sBuyerId, 10);
            // Tag 11 is where the values switch from strings to ints. The Read at tag 11 must
            // likewise assign into an int property so the overloads match.
            _es.Write(iTotalMoney, 11);
            _es.Write(iReceiveMoney, 12);
            _es.Write(iRedPackMoney, 13);
            _es.Write(iJiFenBaoMoney, 14);
            _es.Write(iAliPreference, 15);
            _es.Write(iSolderPreference, 16);
            _es.Write(iCoupon, 17);
            // Tag 18 is a string placed between integer tags 17 and 19. Because of this, each
            // tag's type has to be checked individually when fields are edited.
            _es.Write(sCouponName, 18);
            _es.Write(iSolderRedPack, 19);
            _es.Write(iCardMoney, 20);
            _es.Write(sRefundId, 21);
            _es.Write(iServiceFee, 22);
            _es.Write(iDividend, 23);
            _es.Write(sRemarks, 24);
        }
        /// <summary>
        /// Each Read receives the property's current value, its tag and false, and its result is
        /// assigned back to the property. On a new instance those current values are the
        /// initializers above: empty strings and zero ints.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sTradeNo = _is.Read(sTradeNo, 0, false);
            sMchOrderId = _is.Read(sMchOrderId, 1, false);
            sTradeType = _is.Read(sTradeType, 2, false);
            sSubjectName = _is.Read(sSubjectName, 3, false);
            sCreateTime = _is.Read(sCreateTime, 4, false);
            sEndTime = _is.Read(sEndTime, 5, false);
            sShopId = _is.Read(sShopId, 6, false);
            sShopName = _is.Read(sShopName, 7, false);
            sOperator = _is.Read(sOperator, 8, false);
            sEndId = _is.Read(sEndId, 9, false);
            sBuyerId = _is.Read(sBuyerId, 10, false);
            iTotalMoney = _is.Read(iTotalMoney, 11, false);
            iReceiveMoney = _is.Read(iReceiveMoney, 12, false);
            iRedPackMoney = _is.Read(iRedPackMoney, 13, false);
            iJiFenBaoMoney = _is.Read(iJiFenBaoMoney, 14, false);
            iAliPreference = _is.Read(iAliPreference, 15, false);
            iSolderPreference = _is.Read(iSolderPreference, 16, false);
            iCoupon = _is.Read(iCoupon, 17, false);
            sCouponName = _is.Read(sCouponName, 18, false);
            iSolderRedPack = _is.Read(iSolderRedPack, 19, false);
            iCardMoney = _is.Read(iCardMoney, 20, false);
            sRefundId = _is.Read(sRefundId, 21, false);
            iServiceFee = _is.Read(iServiceFee, 22, false);
            iDividend = _is.Read(iDividend, 23, false);
            sRemarks = _is.Read(sRemarks, 24, false);
        }
        /// <summary>
        /// Adds one entry per property through _ds at the given _level, in the same order as the
        /// tags. The labels are string literals, so renaming a property leaves its old label in the
        /// output unless the literal is changed too.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sTradeNo, "sTradeNo");
            _ds.Display(sMchOrderId, "sMchOrderId");
            _ds.Display(sTradeType, "sTradeType");
            _ds.Display(sSubjectName, "sSubjectName");
            _ds.Display(sCreateTime, "sCreateTime");
            _ds.Display(sEndTime, "sEndTime");
            _ds.Display(sShopId, "sShopId");
            _ds.Display(sShopName, "sShopName");
            _ds.Display(sOperator, "sOperator");
            _ds.Display(sEndId, "sEndId");
            _ds.Display(sBuyerId, "sBuyerId");
            _ds.Display(iTotalMoney, "iTotalMoney");
            _ds.Display(iReceiveMoney, "iReceiveMoney");
            _ds.Display(iRedPackMoney, "iRedPackMoney");
            _ds.Display(iJiFenBaoMoney, "iJiFenBaoMoney");
            _ds.Display(iAliPreference, "iAliPreference");
            _ds.Display(iSolderPreference, "iSolderPreference");
            _ds.Display(iCoupon, "iCoupon");
            _ds.Display(sCouponName, "sCouponName");
            _ds.Display(iSolderRedPack, "iSolderRedPack");
            _ds.Display(iCardMoney, "iCardMoney");
            _ds.Display(sRefundId, "sRefundId");
            _ds.Display(iServiceFee, "iServiceFee");
            _ds.Display(iDividend, "iDividend");
            _ds.Display(sRemarks, "sRemarks");
        }
    };
};
