/*
 * Request message with seven fields: UserInfo, AccountTicket, an order id, a passback string, an
 * app id, a request type and an open id. WriteTo writes them at tags 0 through 6 in declaration
 * order. ReadFrom decodes the same tags in the same order, and Display prints them in that order
 * too.
 */
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetWxPayPrepayIdReq : ProtocolStruct
    {
        /// <summary>
        /// The two struct fields start null. Only the five strings and iReqType get defaults (empty
        /// and 0).
        /// </summary>
        UserInfo _stUserInfo;
        AccountTicket _stAccountTicket;
        string _sDtPayOrderId = string.Empty;
        string _sPassback = string.Empty;
        string _sAppId = string.Empty;
        int _iReqType = 0;
        string _sOpenId = string.Empty;

        public GetWxPayPrepayIdReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        public AccountTicket stAccountTicket
        {
            get { return _stAccountTicket; }
            set { _stAccountTicket = value; }
        }

        public string sDtPayOrderId
        {
            get { return _sDtPayOrderId; }
            set { _sDtPayOrderId = value; }
        }

        public string sPassback
        {
            get { return _sPassback; }
            set { _sPassback = value; }
        }

        public string sAppId
        {
            get { return _sAppId; }
            set { _sAppId = value; }
        }

        public int iReqType
        {
            get { return _iReqType; }
            set { _iReqType = value; }
        }

        public string sOpenId
        {
            get { return _sOpenId; }
            set { _sOpenId = value; }
        }

        /// <summary>
        /// Tags 0 to 6 follow declaration order and must stay identical to the tags in ReadFrom, or
        /// decoded values go to the wrong properties.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(stUserInfo, 0);
            _es.Write(stAccountTicket, 1);
            _es.Write(sDtPayOrderId, 2);
            _es.Write(sPassback, 3);
            _es.Write(sAppId, 4);
            _es.Write(iReqType, 5);
            _es.Write(sOpenId, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The struct fields use the generic Read with only a tag, so their prior values are
            // not passed in.
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            // sDtPayOrderId here and sAppId at tag 4 are read with the flag true. The other five
            // fields pass false.
            sDtPayOrderId = _is.Read(sDtPayOrderId, 2, true);
            sPassback = _is.Read(sPassback, 3, false);
            sAppId = _is.Read(sAppId, 4, true);
            iReqType = _is.Read(iReqType, 5, false);
            sOpenId = _is.Read(sOpenId, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(stAccountTicket, "stAccountTicket");
            _ds.Display(sDtPayOrderId, "sDtPayOrderId");
            _ds.Display(sPassback, "sPassback");
            _ds.Display(sAppId, "sAppId");
            _ds.Display(iReqType, "iReqType");
            _ds.Display(sOpenId, "sOpenId");
        }


    } // class GetWxPayPrepayIdReq
}
