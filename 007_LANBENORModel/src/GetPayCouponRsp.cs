/*
 * Wraps one list of AccuPointCoupon entries as a response, written and read at tag 0 and printed
 * through ProtocolDisplayer.
 */
namespace LANBENOR.Model
{
    using System.Collections.Generic;
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class GetPayCouponRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or filled by ReadFrom, because no initializer creates the list.
        /// </summary>
        private List<AccuPointCoupon> coupons;

        public List<AccuPointCoupon> vCoupon
        {
            get
            {
                return this.coupons;
            }
            set
            {
                this.coupons = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write<AccuPointCoupon>(this.vCoupon, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The current list, possibly null, goes into Read, and whatever Read returns becomes
            // the field.
            this.vCoupon = _is.Read<AccuPointCoupon>(this.vCoupon, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<AccuPointCoupon>(this.vCoupon, l.ej(0x610a3b52));
        }
    }
}
