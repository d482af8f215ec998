/*
 * Response message carrying a result code, a result description and a WxPayPrepayInfo. These
 * occupy tags 0, 1 and 2 for both encoding and decoding, and Display prints them in that order.
 */
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetWxPayPrepayIdRsp : ProtocolStruct
    {
        /// <summary>
        /// iReturnCode defaults to 0 and sResultDesc to empty, but stPrepay stays null until it is
        /// assigned or decoded.
        /// </summary>
        int _iReturnCode = 0;
        string _sResultDesc = string.Empty;
        WxPayPrepayInfo _stPrepay;

        public GetWxPayPrepayIdRsp()
        {
        }

        public int iReturnCode
        {
            get { return _iReturnCode; }
            set { _iReturnCode = value; }
        }

        public string sResultDesc
        {
            get { return _sResultDesc; }
            set { _sResultDesc = value; }
        }

        public WxPayPrepayInfo stPrepay
        {
            get { return _stPrepay; }
            set { _stPrepay = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(iReturnCode, 0);
            _es.Write(sResultDesc, 1);
            _es.Write(stPrepay, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // All three fields are read with the flag false, in the same tag order WriteTo uses.
            // stPrepay goes through the generic Read, which takes only its tag.
            iReturnCode = _is.Read(iReturnCode, 0, false);
            sResultDesc = _is.Read(sResultDesc, 1, false);
            stPrepay = _is.Read<WxPayPrepayInfo>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iReturnCode, "iReturnCode");
            _ds.Display(sResultDesc, "sResultDesc");
            _ds.Display(stPrepay, "stPrepay");
        }


    } // class GetWxPayPrepayIdRsp
}
