/*
 * Holds one account's stock alert configuration as a protocol struct: an account id, a byte array
 * named vGUID, a nested StockIntelligentAlert, a list of StockCustomAlert entries and a long
 * update time. All three overrides walk these five fields in one order. Tags 0 to 4 pair the
 * writer with the reader.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class UserStockAlertCfgData : ProtocolStruct
    {
        public UserStockAlertCfgData()
        {
        }
        /// <summary>
        /// Kept as a long, yet written with WriteUInt32 and read with ReadUInt32, the same pairing
        /// UserRiskCommonAttrReq uses for its account id.
        /// </summary>
        long _iAccountId = 0;
        public long iAccountId
        {
            get {return _iAccountId;}
            set { _iAccountId = value; }
        }
        /// <summary>
        /// Null by default and written with the plain Write overload under tag 1. Read returns the
        /// array that replaces it.
        /// </summary>
        byte[] _vGUID = null;
        public byte[] vGUID
        {
            get {return _vGUID;}
            set { _vGUID = value; }
        }
        StockIntelligentAlert _stStockIntelligentAlert = null;
        public StockIntelligentAlert stStockIntelligentAlert
        {
            get {return _stStockIntelligentAlert;}
            set { _stStockIntelligentAlert = value; }
        }
        /// <summary>
        /// Null until set. It is read through the non-generic Read with the current list, while the
        /// single StockIntelligentAlert above uses Read&lt;T&gt;.
        /// </summary>
        List<StockCustomAlert> _vStockCustomAlert = null;
        public List<StockCustomAlert> vStockCustomAlert
        {
            get {return _vStockCustomAlert;}
            set { _vStockCustomAlert = value; }
        }
        long _lUptTime = 0;
        public long lUptTime
        {
            get {return _lUptTime;}
            set { _lUptTime = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(es);
            _os_.WriteUInt32(this._iAccountId, 0);
            _os_.Write(this._vGUID, 1);
            _os_.Write(this._stStockIntelligentAlert, 2);
            _os_.Write(this._vStockCustomAlert, 3);
            _os_.Write(this._lUptTime, 4);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iAccountId = _is.ReadUInt32(iAccountId, 0, false);
            vGUID = _is.Read(vGUID, 1, false);
            stStockIntelligentAlert = _is.Read<StockIntelligentAlert>(2, false);
            vStockCustomAlert = _is.Read(vStockCustomAlert, 3, false);
            lUptTime = _is.Read(lUptTime, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds_ = new ProtocolDisplayer(_os, _level);
            _ds_.Display(_iAccountId, "iAccountId");
            _ds_.Display(_vGUID, "vGUID");
            _ds_.Display<StockIntelligentAlert>(_stStockIntelligentAlert, "stStockIntelligentAlert");
            _ds_.Display<StockCustomAlert>(_vStockCustomAlert, "vStockCustomAlert");
            _ds_.Display(_lUptTime, "lUptTime");
        }
    }
}
