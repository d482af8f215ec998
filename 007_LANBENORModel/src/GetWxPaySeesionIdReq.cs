/*
 * Request message holding an app id, a passback string, a user IP, a DtPayOrderInfo order, a
 * request type and an open id. These use tags 0 through 5 in declaration order for WriteTo and
 * ReadFrom, and Display prints them in that order.
 */
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetWxPaySeesionIdReq : ProtocolStruct
    {
        string _sAppId = string.Empty;
        string _sPassback = string.Empty;
        string _sUserIp = string.Empty;
        /// <summary>
        /// The only field without a default, so it starts null.
        /// </summary>
        DtPayOrderInfo _stInnerOrder;
        int _iReqType = 0;
        string _sOpenId = string.Empty;

        public GetWxPaySeesionIdReq()
        {
        }

        public string sAppId
        {
            get { return _sAppId; }
            set { _sAppId = value; }
        }

        public string sPassback
        {
            get { return _sPassback; }
            set { _sPassback = value; }
        }

        public string sUserIp
        {
            get { return _sUserIp; }
            set { _sUserIp = value; }
        }

        public DtPayOrderInfo stInnerOrder
        {
            get { return _stInnerOrder; }
            set { _stInnerOrder = value; }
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
        /// It shares sAppId, sPassback, iReqType and sOpenId with GetWxPayPrepayIdReq, but the tags
        /// differ (for example, sAppId is 0 here and 4 there), so the two layouts are not
        /// interchangeable.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sAppId, 0);
            _es.Write(sPassback, 1);
            _es.Write(sUserIp, 2);
            // The DtPayOrderInfo sits at tag 3, between the strings and iReqType, and must keep
            // the same tag as in ReadFrom.
            _es.Write(stInnerOrder, 3);
            _es.Write(iReqType, 4);
            _es.Write(sOpenId, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // sAppId, sUserIp and stInnerOrder are read with the flag true. sPassback, iReqType
            // and sOpenId pass false.
            sAppId = _is.Read(sAppId, 0, true);
            sPassback = _is.Read(sPassback, 1, false);
            sUserIp = _is.Read(sUserIp, 2, true);
            stInnerOrder = _is.Read<DtPayOrderInfo>(3, true);
            iReqType = _is.Read(iReqType, 4, false);
            sOpenId = _is.Read(sOpenId, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sAppId, "sAppId");
            _ds.Display(sPassback, "sPassback");
            _ds.Display(sUserIp, "sUserIp");
            _ds.Display(stInnerOrder, "stInnerOrder");
            _ds.Display(iReqType, "iReqType");
            _ds.Display(sOpenId, "sOpenId");
        }


    } // class GetWxPaySeesionIdReq
}
