/*
 * Response body returning a list of MarketAd entries under tag 0; WriteTo, ReadFrom and Display
 * each touch that one list. The list is null on a new instance until it is set or decoded.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

//jce strcut: MarketAd
//index=0  name=vMarketAd
namespace LANBENOR.Model
{
    /// <summary>
    /// protocol::StructSNet_MarketAdListRsp
    /// </summary>
    public sealed class MarketAdListRsp : ProtocolStruct
    {
        /// <summary>
        /// type=MarketAd
        /// MarketAd列表
        /// </summary>
        private List<MarketAd> _vMarketAd;

        public MarketAdListRsp()
        {
        }

        /// <summary>
        /// type=MarketAd
        /// MarketAd列表
        /// </summary>
        public List<MarketAd> vMarketAd
        {
            get { return _vMarketAd; }
            set { _vMarketAd = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(vMarketAd, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 must match WriteTo; MarketAdListCacheInfo uses the same element type and tag
            // under a different property name.
            vMarketAd = _is.Read(vMarketAd, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(vMarketAd, l.ej(1628108914));
        }
    }
}
