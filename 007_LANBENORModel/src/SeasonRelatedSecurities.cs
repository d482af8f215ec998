/*
 * Pairs an end date string with a RelatedSecurities struct, serialised as field 0 and field 1.
 * ReadFrom reads the string by passing in its current value and reads the struct through the
 * generic Read<RelatedSecurities> form. Display prints both under their names.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SeasonRelatedSecurities : ProtocolStruct {
        
        /// <summary>
        /// Null on a new instance until it is assigned or read back from a stream.
        /// </summary>
        private RelatedSecurities _stRelatedSecurities;
        
        private string _sEndDate = string.Empty;
        
        public SeasonRelatedSecurities() {
        }
        
        public string sEndDate {
            get {
                return this._sEndDate;
            }
            set {
                this._sEndDate = value;
            }
        }
        
        public RelatedSecurities stRelatedSecurities {
            get {
                return this._stRelatedSecurities;
            }
            set {
                this._stRelatedSecurities = value;
            }
        }
        
        /// <summary>
        /// Writes go through a new ProtocolEncodeStream built over es, with the date written before
        /// the struct.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sEndDate, 0);
            tmpeStream.Write(this.stRelatedSecurities, 1);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sEndDate = ((_is.Read(this.sEndDate, 0, false)));
            this.stRelatedSecurities = _is.Read<RelatedSecurities>(1, false);
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sEndDate, "sEndDate");
            _ds.Display(this.stRelatedSecurities, "stRelatedSecurities");
        }
    }
}
