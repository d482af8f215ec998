/*
 * Request carrying one date as a string under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BlockWindInfoReq : ProtocolStruct
    {
        public BlockWindInfoReq()
        {
            // Empty rather than null, so WriteTo still has a string to encode when no date was
            // set.
            this.sDate = string.Empty;
        }
        public string sDate { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sDate, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sDate = _is.Read(this.sDate, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.sDate, "sDate");
        }
    }
}
