/*
 * Stores one order record made of notify data, buyer and seller identities, four integer amounts,
 * an app id and status, four long time values, and a final integer total. WriteTo emits the 19
 * properties under tags 0 to 18. ReadFrom restores them from the same tags, and Display lists them
 * by name. All three methods must keep identical tag-to-field pairings, or decoded values end up
 * in the wrong properties.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 保存数据库的数据类型
    /// </summary>
    public sealed class AliPayOrderInfo : ProtocolStruct
    {
        /// <summary>
        /// Time values are longs starting at 0. Nothing in this class fixes their unit or starting
        /// point, so writers and readers of these fields must agree on it.
        /// </summary>
        private long m_lNotifyTime;
        private string m_sNotifyId = string.Empty;
        private string m_sTradeNo = string.Empty;
        private string m_sDtBizNo = string.Empty;
        private string m_sBuyerId = string.Empty;
        private string m_sBuyerLogonId = string.Empty;
        private string m_sSellerId = string.Empty;
        private string m_sSellerEmail = string.Empty;
        /// <summary>
        /// The four amounts here are ints starting at 0. The total is declared separately at the
        /// end and encoded at tag 18, so the amount tags are not contiguous.
        /// </summary>
        private int m_iReceiptAmount;
        private int m_iBuyerPayAmount;
        private int m_iPointAmount;
        private int m_iRefundFee;
        private string m_sAppId = string.Empty;
        private string m_sTradeStatus = string.Empty;
        private long m_lCreateTime;
        private long m_lCloseTime;
        private long m_lPaymentTime;
        private long m_lRefundTime;
        /// <summary>
        /// Declared last and encoded at tag 18, the highest tag in this struct, after the four time
        /// values.
        /// </summary>
        private int m_iTotalAmount;

        public long lNotifyTime
        {
            get { return m_lNotifyTime; }
            set { m_lNotifyTime = value; }
        }

        public string sNotifyId
        {
            get { return m_sNotifyId; }
            set { m_sNotifyId = value; }
        }

        public string sTradeNo
        {
            get { return m_sTradeNo; }
            set { m_sTradeNo = value; }
        }

        public string sDtBizNo
        {
            get { return m_sDtBizNo; }
            set { m_sDtBizNo = value; }
        }

        public string sBuyerId
        {
            get { return m_sBuyerId; }
            set { m_sBuyerId = value; }
        }

        public string sBuyerLogonId
        {
            get { return m_sBuyerLogonId; }
            set { m_sBuyerLogonId = value; }
        }

        public string sSellerId
        {
            get { return m_sSellerId; }
            set { m_sSellerId = value; }
        }

        public string sSellerEmail
        {
            get { return m_sSellerEmail; }
            set { m_sSellerEmail = value; }
        }

        public int iReceiptAmount
        {
            get { return m_iReceiptAmount; }
            set { m_iReceiptAmount = value; }
        }

        public int iBuyerPayAmount
        {
            get { return m_iBuyerPayAmount; }
            set { m_iBuyerPayAmount = value; }
        }

        public int iPointAmount
        {
            get { return m_iPointAmount; }
            set { m_iPointAmount = value; }
        }

        public int iRefundFee
        {
            get { return m_iRefundFee; }
            set { m_iRefundFee = value; }
        }

        public string sAppId
        {
            get { return m_sAppId; }
            set { m_sAppId = value; }
        }

        public string sTradeStatus
        {
            get { return m_sTradeStatus; }
            set { m_sTradeStatus = value; }
        }

        public long lCreateTime
        {
            get { return m_lCreateTime; }
            set { m_lCreateTime = value; }
        }

        public long lCloseTime
        {
            get { return m_lCloseTime; }
            set { m_lCloseTime = value; }
        }

        public long lPaymentTime
        {
            get { return m_lPaymentTime; }
            set { m_lPaymentTime = value; }
        }

        public long lRefundTime
        {
            get { return m_lRefundTime; }
            set { m_lRefundTime = value; }
        }

        public int iTotalAmount
        {
            get { return m_iTotalAmount; }
            set { m_iTotalAmount = value; }
        }

        /// <summary>
        /// Writes all 19 properties in declaration order. The first tag (0) carries a long and the
        /// last (18) an int, so types vary across the range and each tag's overload has to be kept
        /// when editing.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(lNotifyTime, 0);
            _es.Write(sNotifyId, 1);
            _es.Write(sTradeNo, 2);
            _es.Write(sDtBizNo, 3);
            _es.Write(sBuyerId, 4);
            _es.Write(sBuyerLogonId, 5);
            _es.Write(sSellerId, 6);
            _es.Write(sSellerEmail, 7);
            _es.Write(iReceiptAmount, 8);
            _es.Write(iBuyerPayAmount, 9);
            _es.Write(iPointAmount, 10);
            _es.Write(iRefundFee, 11);
            _es.Write(sAppId, 12);
            _es.Write(sTradeStatus, 13);
            // Tags 14 to 17 are the four long time values. The Read calls at the same tags assign
            // into long properties, which keeps the overload types matched.
            _es.Write(lCreateTime, 14);
            _es.Write(lCloseTime, 15);
            _es.Write(lPaymentTime, 16);
            _es.Write(lRefundTime, 17);
            _es.Write(iTotalAmount, 18);
        }
        /// <summary>
        /// Each Read is given the current property value, the tag and false, and its result
        /// replaces the property. A fresh instance therefore passes zeros and empty strings.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            lNotifyTime = _is.Read(lNotifyTime, 0, false);
            sNotifyId = _is.Read(sNotifyId, 1, false);
            sTradeNo = _is.Read(sTradeNo, 2, false);
            sDtBizNo = _is.Read(sDtBizNo, 3, false);
            sBuyerId = _is.Read(sBuyerId, 4, false);
            sBuyerLogonId = _is.Read(sBuyerLogonId, 5, false);
            sSellerId = _is.Read(sSellerId, 6, false);
            sSellerEmail = _is.Read(sSellerEmail, 7, false);
            iReceiptAmount = _is.Read(iReceiptAmount, 8, false);
            iBuyerPayAmount = _is.Read(iBuyerPayAmount, 9, false);
            iPointAmount = _is.Read(iPointAmount, 10, false);
            iRefundFee = _is.Read(iRefundFee, 11, false);
            sAppId = _is.Read(sAppId, 12, false);
            sTradeStatus = _is.Read(sTradeStatus, 13, false);
            lCreateTime = _is.Read(lCreateTime, 14, false);
            lCloseTime = _is.Read(lCloseTime, 15, false);
            lPaymentTime = _is.Read(lPaymentTime, 16, false);
            lRefundTime = _is.Read(lRefundTime, 17, false);
            iTotalAmount = _is.Read(iTotalAmount, 18, false);
        }
        /// <summary>
        /// Lists the properties in tag order, each labelled with a literal copy of its name. A
        /// renamed property keeps its old label until the literal is edited.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(lNotifyTime, "lNotifyTime");
            _ds.Display(sNotifyId, "sNotifyId");
            _ds.Display(sTradeNo, "sTradeNo");
            _ds.Display(sDtBizNo, "sDtBizNo");
            _ds.Display(sBuyerId, "sBuyerId");
            _ds.Display(sBuyerLogonId, "sBuyerLogonId");
            _ds.Display(sSellerId, "sSellerId");
            _ds.Display(sSellerEmail, "sSellerEmail");
            _ds.Display(iReceiptAmount, "iReceiptAmount");
            _ds.Display(iBuyerPayAmount, "iBuyerPayAmount");
            _ds.Display(iPointAmount, "iPointAmount");
            _ds.Display(iRefundFee, "iRefundFee");
            _ds.Display(sAppId, "sAppId");
            _ds.Display(sTradeStatus, "sTradeStatus");
            _ds.Display(lCreateTime, "lCreateTime");
            _ds.Display(lCloseTime, "lCloseTime");
            _ds.Display(lPaymentTime, "lPaymentTime");
            _ds.Display(lRefundTime, "lRefundTime");
            _ds.Display(iTotalAmount, "iTotalAmount");
        }
    };
};
