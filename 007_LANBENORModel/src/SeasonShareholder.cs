/*
 * Pairs an end date string with a list of ShareholderItem entries and moves them through the
 * protocol streams as fields 0 and 1. WriteTo, ReadFrom and Display all visit the date first and
 * the list second.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    public sealed class SeasonShareholder : ProtocolStruct {
        
        /// <summary>
        /// Left null by the constructor, so code that uses a fresh instance must assign a list
        /// before adding items to it.
        /// </summary>
        private System.Collections.Generic.List<ShareholderItem> _vShareholderItems;
        
        private string _sEndDate = string.Empty;
        
        public SeasonShareholder() {
        }
        
        public string sEndDate {
            get {
                return this._sEndDate;
            }
            set {
                this._sEndDate = value;
            }
        }
        
        public System.Collections.Generic.List<ShareholderItem> vShareholderItems {
            get {
                return this._vShareholderItems;
            }
            set {
                this._vShareholderItems = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sEndDate, 0);
            tmpeStream.Write(this.vShareholderItems, 1);
        }
        
        /// <summary>
        /// Both numbers must stay equal to the ones in WriteTo for a written instance to read back
        /// into the same properties.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sEndDate = ((_is.Read(this.sEndDate, 0, false)));
            this.vShareholderItems = ((_is.Read(this.vShareholderItems, 1, false)));
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sEndDate, "sEndDate");
            _ds.Display(this.vShareholderItems, "vShareholderItems");
        }
    }
}
