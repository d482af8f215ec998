/*
 * Holds an integer eSeasonType and two float amounts, fIncome and fNetProfit, encoded as fields 0,
 * 1 and 2. ReadFrom decodes the same numbers into the same properties, and Display prints them in
 * that order. All three members are value types, so a new instance holds 0 in each rather than
 * null.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SeasonOperatingRevenue : ProtocolStruct {
        
        private int _eSeasonType;
        
        private float _fIncome;
        
        private float _fNetProfit;
        
        public SeasonOperatingRevenue() {
        }
        
        public int eSeasonType {
            get {
                return this._eSeasonType;
            }
            set {
                this._eSeasonType = value;
            }
        }
        
        public float fIncome {
            get {
                return this._fIncome;
            }
            set {
                this._fIncome = value;
            }
        }
        
        public float fNetProfit {
            get {
                return this._fNetProfit;
            }
            set {
                this._fNetProfit = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.eSeasonType, 0);
            tmpeStream.Write(this.fIncome, 1);
            tmpeStream.Write(this.fNetProfit, 2);
        }
        
        /// <summary>
        /// Each Read gets the property's current value and returns the decoded one. The float
        /// fields are written without this., but they still read the same properties.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.eSeasonType = _is.Read(this.eSeasonType, 0, false);
            this.fIncome = _is.Read(fIncome, 1, false);
            this.fNetProfit = _is.Read(fNetProfit, 2, false);
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.eSeasonType, "eSeasonType");
            _ds.Display(this.fIncome, "fIncome");
            _ds.Display(this.fNetProfit, "fNetProfit");
        }
    }
}
