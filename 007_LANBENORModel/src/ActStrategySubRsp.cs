/*
 * Wraps a single int return code, which is written and read under tag 0 and printed under the
 * label iRetCode.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActStrategySubRsp : ProtocolStruct
    {
        private int retCode = 0;

        public ActStrategySubRsp()
        {
        }

        public int iRetCode
        {
            get { return this.retCode; }
            set { this.retCode = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current retCode, zero on a new instance, is passed to Read along with the tag,
            // and the result replaces it.
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, "iRetCode");
        }
    }

}
