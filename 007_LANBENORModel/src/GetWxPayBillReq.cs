/*
 * Request message made of two strings, an order date and an app id. They are encoded at tags 0 and
 * 1, decoded with the same tags, and printed in that order.
 */
using System.Runtime.CompilerServices;
using System.Text;

using LANBENOR.Core.Protocol;
using LANBENOR.Model;

namespace LANBENOR.Model
{
    public sealed class GetWxPayBillReq : ProtocolStruct
    {
        /// <summary>
        /// Both strings start as empty rather than null, so a fresh request writes two empty
        /// strings.
        /// </summary>
        string _sOrderDate = string.Empty;
        string _sAppId = string.Empty;

        public GetWxPayBillReq()
        {
        }

        public string sOrderDate
        {
            get { return _sOrderDate; }
            set { _sOrderDate = value; }
        }

        public string sAppId
        {
            get { return _sAppId; }
            set { _sAppId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _es = new ProtocolEncodeStream(es);
            _es.Write(sOrderDate, 0);
            _es.Write(sAppId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // sOrderDate is read with the flag set to true, while sAppId at tag 1 passes false.
            // Keep these flags unchanged when editing the tags.
            sOrderDate = _is.Read(sOrderDate, 0, true);
            sAppId = _is.Read(sAppId, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sOrderDate, "sOrderDate");
            _ds.Display(sAppId, "sAppId");
        }


    } // class GetWxPayBillReq
}
