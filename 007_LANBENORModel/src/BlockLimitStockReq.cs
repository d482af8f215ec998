/*
 * Request holding a single block code, written and read under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BlockLimitStockReq : ProtocolStruct
    {
        public BlockLimitStockReq()
        {
            // Starts as an empty string rather than null, so a request written before the code is
            // set still has a string value at tag 0.
            this.sBlockCode = string.Empty;
        }
        public string sBlockCode { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sBlockCode, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sBlockCode = _is.Read(this.sBlockCode, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.sBlockCode, "sBlockCode");
        }
    }
}
