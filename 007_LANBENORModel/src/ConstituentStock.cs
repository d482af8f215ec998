/*
 * Describes one constituent security: a SecQuote block of base market data, an int-keyed
 * dictionary of extra attributes, a big-order net volume and a big-order volume ratio. WriteTo and
 * ReadFrom use tags 0 through 3 in that order, and Display prints each by name.
 * ConstituentStockRsp carries a list of these.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConstituentStock : ProtocolStruct
    {        
        /// <summary>
        /// 行情基础数据
        /// </summary>
        private SecQuote _stSecQuote;

        /// <summary>
        /// 其他数据
        /// </summary>
        private Dictionary<int, string> _mSecAttr;

        /// <summary>
        /// 大单净量主力净量
        /// </summary>
        private long _lNetBigVolume;

        /// <summary>
        /// 大单成交占比
        /// </summary>
        private float _fBigOrderVolumeRate;
        
        public ConstituentStock()
        {
        }

        public SecQuote stSecQuote
        {
            get
            {
                return _stSecQuote;
            }
            set
            {
                _stSecQuote = value;
            }
        } 

        /// <summary>
        /// Attribute values are strings keyed by int, and this class does not define what any key
        /// means. The dictionary is null until it is assigned or decoded.
        /// </summary>
        public Dictionary<int, string> mSecAttr
        {
            get
            {
                return _mSecAttr;
            }
            set
            {
                _mSecAttr = value;
            }
        } 

        public long lNetBigVolume
        {
            get
            {
                return _lNetBigVolume;
            }
            set
            {
                _lNetBigVolume = value;
            }
        } 

        public float fBigOrderVolumeRate
        {
            get
            {
                return _fBigOrderVolumeRate;
            }
            set
            {
                _fBigOrderVolumeRate = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._stSecQuote, 0);
            _os.Write(this._mSecAttr, 1);
            _os.Write(this._lNetBigVolume, 2);
            // The ratio is a float on tag 3. No scaling is applied here, so whether it holds a
            // fraction or a percentage is set by whoever fills it.
            _os.Write(this._fBigOrderVolumeRate, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested SecQuote is read with the generic Read<SecQuote> call. That call takes
            // only the tag and does not receive the current field value, unlike the other reads.
            this._stSecQuote = _is.Read<SecQuote>(0, false);
            this._mSecAttr = _is.Read(_mSecAttr, 1, false);
            this._lNetBigVolume = _is.Read(_lNetBigVolume, 2, false);
            this._fBigOrderVolumeRate = _is.Read(_fBigOrderVolumeRate, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._stSecQuote,"stSecQuote");
            _ds.Display(this._mSecAttr,"mSecAttr");
            _ds.Display(this._lNetBigVolume,"lNetBigVolume");
            _ds.Display(this._fBigOrderVolumeRate,"fBigOrderVolumeRate");
        }
    }
}
