/*
 * Encodes and decodes three payment messages: a bill request keyed by order date and app ID, a
 * bill response holding a list of AliPayBillItem, and a signing request carrying user info,
 * ticket, pay order ID, passback string and app ID. Their setters assign only when the new value
 * differs under the != operator. Unlike the other messages in this document, some reads here pass
 * true as the third argument to Read.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetAliPayBillReq : ProtocolStruct
    {
        /// <summary>
        /// For strings != compares content, so assigning an equal string keeps the existing
        /// instance.
        /// </summary>
        public string sOrderDate { get { return _sOrderDate; } set { if (_sOrderDate!= value) { _sOrderDate = value;} } }
        private string _sOrderDate = string.Empty;
        public string sAppId { get { return _sAppId; } set { if (_sAppId!= value) { _sAppId = value;} } }
        private string _sAppId = string.Empty;

        public GetAliPayBillReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sOrderDate, 0);
            _os.Write(this.sAppId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // sOrderDate is read with true as the third argument while sAppId at tag 1 passes
            // false, so the two fields are decoded with different flags.
            this.sOrderDate = _is.Read(this.sOrderDate, 0, true);
            this.sAppId = _is.Read(this.sAppId, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sOrderDate, "sOrderDate");
            _ds.Display(this.sAppId, "sAppId");
        }
    }

    public sealed class GetAliPayBillRsp : ProtocolStruct
    {
        /// <summary>
        /// For a List, != compares references, so the field changes whenever a different list
        /// object is assigned, even one with the same items.
        /// </summary>
        public List<AliPayBillItem> vBillItem { get { return _vBillItem; } set { if (_vBillItem!= value) { _vBillItem = value;} } }
        private List<AliPayBillItem> _vBillItem;

        public GetAliPayBillRsp()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The bill list starts null and is written as one field at tag 0.
            _os.Write(this.vBillItem, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vBillItem = _is.Read(this.vBillItem, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vBillItem, "vBillItem");
        }
    }
    public sealed class GetAliPaySignReq : ProtocolStruct
    {
        public UserInfo stUserInfo { get { return _stUserInfo; } set { if (_stUserInfo!= value) { _stUserInfo = value;} } }
        private UserInfo _stUserInfo;
        public AccountTicket stAccountTicket { get { return _stAccountTicket; } set { if (_stAccountTicket!= value) { _stAccountTicket = value;} } }
        private AccountTicket _stAccountTicket;
        public string sDtPayOrderId { get { return _sDtPayOrderId; } set { if (_sDtPayOrderId!= value) { _sDtPayOrderId = value;} } }
        private string _sDtPayOrderId = string.Empty;
        public string sPassback { get { return _sPassback; } set { if (_sPassback!= value) { _sPassback = value;} } }
        private string _sPassback = string.Empty;
        public string sAppId { get { return _sAppId; } set { if (_sAppId!= value) { _sAppId = value;} } }
        private string _sAppId = string.Empty;

        public GetAliPaySignReq()
        {
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);
            _os.Write(this.stAccountTicket, 1);
            _os.Write(this.sDtPayOrderId, 2);
            _os.Write(this.sPassback, 3);
            // sAppId is at tag 4 here but at tag 1 in the bill request, so tag numbers belong to
            // each message and cannot be copied between the two types.
            _os.Write(this.sAppId, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            // Of the five fields, only the pay order ID at tag 2 and the app ID at tag 4 pass true
            // to Read; the structs and passback pass false.
            this.sDtPayOrderId = _is.Read(this.sDtPayOrderId, 2, true);
            this.sPassback = _is.Read(this.sPassback, 3, false);
            this.sAppId = _is.Read(this.sAppId, 4, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sDtPayOrderId, "sDtPayOrderId");
            _ds.Display(this.sPassback, "sPassback");
            _ds.Display(this.sAppId, "sAppId");
        }
    }
}
