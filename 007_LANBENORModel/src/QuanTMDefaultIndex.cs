/*
 * Protocol structs for a cached set of daily records. DefaultDailyCacheInfo maps string keys to
 * DefaultDailyInfo, and each DefaultDailyInfo holds a list of DefaultDailyItem plus a trading-day
 * string. Both types encode, decode and display their fields by numeric tag, and the cache's whole
 * dictionary travels under its single tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class DefaultDailyCacheInfo : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public DefaultDailyCacheInfo()
        {
        }

        /// <summary>
        /// Null until set or read, so check it before looking up a key.
        /// </summary>
        private Dictionary<string, DefaultDailyInfo> _value = null;

        public Dictionary<string, DefaultDailyInfo> value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.value, 0);
        }

        /// <summary>
        /// Replaces the dictionary with the one decoded at tag 0, passing the current value in with
        /// the tag.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.value = _is.Read(this.value, 0, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.value, "value");
        }
    }

    public sealed class DefaultDailyInfo : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public DefaultDailyInfo()
        {
        }

        /// <summary>
        /// The item list uses tag 0 and the trading day tag 1, and WriteTo, ReadFrom and Display
        /// all keep this order. The list starts null, while the trading day starts as an empty
        /// string.
        /// </summary>
        private List<DefaultDailyItem> _vItem = null;

        public List<DefaultDailyItem> vItem
        {
            get
            {
                return _vItem;
            }
            set
            {
                _vItem = value;
            }
        }

        private string _sTradingDay = string.Empty;

        public string sTradingDay
        {
            get
            {
                return _sTradingDay;
            }
            set
            {
                _sTradingDay = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vItem, 0);
            _os.Write(this.sTradingDay, 1);
        }

        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.vItem = _is.Read(this.vItem, 0, false);
            this.sTradingDay = _is.Read(this.sTradingDay, 1, false);
        }

        /// <summary>
        /// Prints each field under its property name at the given level through a
        /// ProtocolDisplayer.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vItem, "vItem");
            _ds.Display(this.sTradingDay, "sTradingDay");
        }
    }
}
