/*
 * Wraps one MarketAd object under tag 0 so it can be encoded, decoded and displayed as a
 * ProtocolStruct.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class AdvertItem : ProtocolStruct
    {
        public AdvertItem()
        {
        }

        public MarketAd stMarketAd
        {
            get
            {
                return this.marketAd;
            }
            set
            {
                this.marketAd = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.stMarketAd, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The MarketAd is read by type and tag only, and the result replaces the field, which
            // is null on a new instance.
            this.stMarketAd = _is.Read<MarketAd>(0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display<MarketAd>(this.stMarketAd, l.ej(1628069201));
        }

        private MarketAd marketAd;
    }
}
