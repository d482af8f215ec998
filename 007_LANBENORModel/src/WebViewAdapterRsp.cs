/*
 * Holds a single YiyaRsp, written and read under tag 0. Display gives it the same l.ej argument
 * that WebViewAdapterReq uses for its YiyaRsp slot.
 */
using System.Text;

using LANBENOR.Core;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WebViewAdapterRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null until the setter or ReadFrom assigns it.
        /// </summary>
        private YiyaRsp _stYiyaRsp;

        public YiyaRsp stYiyaRsp
        {
            get { return _stYiyaRsp; }
            set { _stYiyaRsp = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(stYiyaRsp, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stYiyaRsp = _is.Read<YiyaRsp>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<YiyaRsp>(stYiyaRsp, l.ej(1628176151));
        }
    }
}
