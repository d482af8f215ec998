/*
 * Protocol struct for a sector's change value and deal amount. WriteTo, ReadFrom and Display each
 * handle the two fields in the same order.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 热门板块的计算值：涨跌幅与成交额
    /// </summary>
    public sealed class BlockCalcInfo : ProtocolStruct
    {
        public float fDiffv { get; set; }
        public long iDealAmount { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Wraps the given stream in a fresh encoder; fDiffv is written under tag 0 and
            // iDealAmount under tag 1.
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this.fDiffv, 0);
            os.Write(this.iDealAmount, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tags here must match WriteTo, 0 for fDiffv and 1 for iDealAmount, for each value to
            // round-trip into the right field.
            this.fDiffv = _is.Read(this.fDiffv, 0, false);
            this.iDealAmount = _is.Read(this.iDealAmount, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.fDiffv, "fDiffv");
            _ds.Display(this.iDealAmount, "iDealAmount");
        }
    }
}
