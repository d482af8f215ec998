/*
 * Groups an integer request type with slots for a YiyaReq, a YiyaSilentReq and a YiyaRsp. WriteTo
 * and ReadFrom move the type under tag 0 and the three nested structs under tags 1 to 3, and
 * Display follows that order. WebViewAdapterRsp carries only a YiyaRsp.
 */
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WebViewAdapterReq : ProtocolStruct
    {
        private YiyaReq _stYiyaReq;
        private YiyaSilentReq _stYiyaSilentReq;
        /// <summary>
        /// The three nested fields start null. Nothing in this class ties iReqType to which of them
        /// is filled, and WriteTo writes every slot regardless.
        /// </summary>
        private YiyaRsp _stYiyaRsp;
        /// <summary>
        /// 1=timeout、2=silent、3=语音播报结束
        /// </summary>
        private int _iReqType = 0;

        /// <summary>
        /// 1=timeout、2=silent、3=语音播报结束
        /// </summary>
        public int iReqType
        {
            get { return _iReqType; }
            set { _iReqType = value; }
        }

        public YiyaReq stYiyaReq
        {
            get { return _stYiyaReq; }
            set { _stYiyaReq = value; }
        }

        public YiyaSilentReq stYiyaSilentReq
        {
            get { return _stYiyaSilentReq; }
            set { _stYiyaSilentReq = value; }
        }

        public YiyaRsp stYiyaRsp
        {
            get { return _stYiyaRsp; }
            set { _stYiyaRsp = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(iReqType, 0);
            _os.Write(stYiyaReq, 1);
            _os.Write(stYiyaSilentReq, 2);
            _os.Write(stYiyaRsp, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iReqType = _is.Read(iReqType, 0, false);
            // Each nested struct is read by type and tag alone and assigned directly, replacing
            // whatever object the property held before.
            stYiyaReq = _is.Read<YiyaReq>(1, false);
            stYiyaSilentReq = _is.Read<YiyaSilentReq>(2, false);
            stYiyaRsp = _is.Read<YiyaRsp>(3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iReqType, l.ej(1628061289));
            _ds.Display<YiyaReq>(stYiyaReq, l.ej(1628176189));
            _ds.Display<YiyaSilentReq>(stYiyaSilentReq, l.ej(1628176173));
            _ds.Display<YiyaRsp>(stYiyaRsp, l.ej(1628176151));
        }
    }
}
