/*
 * Describes one stock as a protocol record: code, name, an int-to-string attribute map, an int
 * count and several float and long market figures, ten fields in all under tags 0 to 9. WriteTo,
 * ReadFrom and Display visit the fields in the order they are declared, so a new field belongs at
 * tag 10 and in all three methods. CurrentLimitStockRsp carries a list of these.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 当日涨停的个股信息
    /// </summary>
    public sealed class CurrentLimitStock : ProtocolStruct
    {
        private string _sDtSecCode = string.Empty;
        private string _sSecName = string.Empty;
        /// <summary>
        /// The only field that can be null on a fresh record; both strings start empty and the rest
        /// are value types.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, string> _mSecAttr;
        private int _iContinue;
        /// <summary>
        /// Prices and ratios are single-precision floats, so they keep only about seven significant
        /// digits.
        /// </summary>
        private float _fNow;
        private float _fActualmarketvalue;
        /// <summary>
        /// The big order volume is a long, the one 64-bit integer here, so it can exceed int's
        /// 2147483647 limit.
        /// </summary>
        private long _lBigOrderVolume;
        private float _fChangePercentRatio;
        private float _fNextLimitRate;
        private float _fBigOrderVolumeRate;

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public string sSecName
        {
            get { return _sSecName; }
            set { _sSecName = value; }
        }

        public Dictionary<int, string> mSecAttr
        {
            get { return _mSecAttr; }
            set { _mSecAttr = value; }
        }

        public int iContinue
        {
            get { return _iContinue; }
            set { _iContinue = value; }
        }

        public float fNow
        {
            get { return _fNow; }
            set { _fNow = value; }
        }

        public float fActualmarketvalue
        {
            get { return _fActualmarketvalue; }
            set { _fActualmarketvalue = value; }
        }

        public long lBigOrderVolume
        {
            get { return _lBigOrderVolume; }
            set { _lBigOrderVolume = value; }
        }

        public float fChangePercentRatio
        {
            get { return _fChangePercentRatio; }
            set { _fChangePercentRatio = value; }
        }

        public float fNextLimitRate
        {
            get { return _fNextLimitRate; }
            set { _fNextLimitRate = value; }
        }

        public float fBigOrderVolumeRate
        {
            get { return _fBigOrderVolumeRate; }
            set { _fBigOrderVolumeRate = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            // Write order equals declaration order and tag numbers run 0 to 9 without gaps, which
            // ReadFrom mirrors line for line.
            os.Write(_sDtSecCode, 0);
            os.Write(_sSecName, 1);
            os.Write(_mSecAttr, 2);
            os.Write(_iContinue, 3);
            os.Write(_fNow, 4);
            os.Write(_fActualmarketvalue, 5);
            os.Write(_lBigOrderVolume, 6);
            os.Write(_fChangePercentRatio, 7);
            os.Write(_fNextLimitRate, 8);
            os.Write(_fBigOrderVolumeRate, 9);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sDtSecCode = _is.Read(_sDtSecCode, 0, false);
            _sSecName = _is.Read(_sSecName, 1, false);
            // The attribute map is read at tag 2 between the name and the int count; moving it
            // means changing the matching Write at tag 2 too.
            _mSecAttr = _is.Read(_mSecAttr, 2, false);
            _iContinue = _is.Read(_iContinue, 3, false);
            _fNow = _is.Read(_fNow, 4, false);
            _fActualmarketvalue = _is.Read(_fActualmarketvalue, 5, false);
            _lBigOrderVolume = _is.Read(_lBigOrderVolume, 6, false);
            _fChangePercentRatio = _is.Read(_fChangePercentRatio, 7, false);
            _fNextLimitRate = _is.Read(_fNextLimitRate, 8, false);
            _fBigOrderVolumeRate = _is.Read(_fBigOrderVolumeRate, 9, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Labels repeat the property names exactly, such as fActualmarketvalue with its
            // lower-case m.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_sDtSecCode, "sDtSecCode");
            _ds.Display(_sSecName, "sSecName");
            _ds.Display(_mSecAttr, "mSecAttr");
            _ds.Display(_iContinue, "iContinue");
            _ds.Display(_fNow, "fNow");
            _ds.Display(_fActualmarketvalue, "fActualmarketvalue");
            _ds.Display(_lBigOrderVolume, "lBigOrderVolume");
            _ds.Display(_fChangePercentRatio, "fChangePercentRatio");
            _ds.Display(_fNextLimitRate, "fNextLimitRate");
            _ds.Display(_fBigOrderVolumeRate, "fBigOrderVolumeRate");
        }
    }
}
