/*
 * Pairs an end date string with a list of InvestItem entries. WriteTo writes them as fields 0 and
 * 1, ReadFrom decodes them from the same numbers, and Display prints both in the same order.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    public sealed class SeasonInvestedSecurities : ProtocolStruct {
        
        /// <summary>
        /// No list is allocated, so a new instance has a null list until one is assigned or read;
        /// only sEndDate has a non-null default.
        /// </summary>
        private System.Collections.Generic.List<InvestItem> _vInvestItems;
        
        private string _sEndDate = string.Empty;
        
        public SeasonInvestedSecurities() {
        }
        
        public string sEndDate {
            get {
                return this._sEndDate;
            }
            set {
                this._sEndDate = value;
            }
        }
        
        public System.Collections.Generic.List<InvestItem> vInvestItems {
            get {
                return this._vInvestItems;
            }
            set {
                this._vInvestItems = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sEndDate, 0);
            tmpeStream.Write(this.vInvestItems, 1);
        }
        
        /// <summary>
        /// The current values are passed into each Read call and the returned values replace them,
        /// so a read overwrites whatever the instance held before.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sEndDate = ((_is.Read(this.sEndDate, 0, false)));
            this.vInvestItems = ((_is.Read(this.vInvestItems, 1, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sEndDate, "sEndDate");
            _ds.Display(this.vInvestItems, "vInvestItems");
        }
    }
}
