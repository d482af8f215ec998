/*
 * Wraps a list of MarketAd entries in a single property named value, so the list can be encoded,
 * decoded and displayed as one struct under tag 0. The list starts null.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core;
using LANBENOR.Core.Protocol;
using LANBENOR.Utility;

//index=0  name=value
namespace LANBENOR.Model
{
    /// <summary>
    /// @brief 通用栏目地址缓存信息
    /// </summary>
    public sealed class MarketAdListCacheInfo : ProtocolStruct
    {
        /// <summary>
        /// 行情市场广告列表
        ///  视业务个而定
        /// </summary>
        private List<MarketAd> _value;

        public MarketAdListCacheInfo()
        {
        }

        /// <summary>
        /// 行情市场广告列表
        ///  视业务个而定
        /// </summary>
        public List<MarketAd> value
        {
            get { return _value; }
            set { _value = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(value, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Inside the class, value refers to the property, while inside its setter it is the
            // incoming value; the list decoded from tag 0 replaces the current one.
            value = _is.Read(value, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(value, l.ej(1628071876));
        }
    }
}
