/*
 * Response holding only a list of BullBearBSPoint records under tag 0, handled through the generic
 * list overloads.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BullBearBSPointRsp : ProtocolStruct
    {
        public BullBearBSPointRsp()
        {
        }
        /// <summary>
        /// Null after construction; it gets a list only from ReadFrom or from a caller.
        /// </summary>
        public List<BullBearBSPoint> vBullBearBSPoint { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<BullBearBSPoint>(this.vBullBearBSPoint, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vBullBearBSPoint = _is.Read<BullBearBSPoint>(this.vBullBearBSPoint, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display<BullBearBSPoint>(this.vBullBearBSPoint, "vBullBearBSPoint");
        }
    }
}
