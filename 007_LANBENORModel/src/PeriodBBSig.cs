using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// One period's bull/bear signal (MarketAnalysisOtherDesc, ProMarketAnaOtherItem); MarketAnalysisDesc carries the same
    /// signal as a plain int.
    /// </summary>
    public sealed class PeriodBBSig : ProtocolStruct
    {
        public int eSig { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.eSig, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eSig = _is.Read(this.eSig, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.eSig, "eSig");
        }
    }
}
