/*
 * Request naming one formula by string, encoded and decoded under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BullBearFormulaContentReq : ProtocolStruct
    {
        public BullBearFormulaContentReq()
        {
            // Starts empty rather than null, so an unset name is still written as a string value.
            this.sFormulaName = string.Empty;
        }
        public string sFormulaName { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sFormulaName, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sFormulaName = _is.Read(this.sFormulaName, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.sFormulaName, "sFormulaName");
        }
    }
}
