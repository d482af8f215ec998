/*
 * Wraps a list of AccuPointCoupon entries as the single field vList under tag 0, handled by the
 * generic list overloads in all three methods.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;

    public sealed class AccuPointUserCouponList : ProtocolStruct
    {
        public AccuPointUserCouponList()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<AccuPointCoupon>(this.vList, l.ej(1628063090));
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // vList is not created by the constructor, so on a fresh instance null is the current
            // value passed in.
            this.vList = _is.Read<AccuPointCoupon>(this.vList, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<AccuPointCoupon>(this.vList, 0);
        }

        public List<AccuPointCoupon> vList { get; set; }
    }
}
