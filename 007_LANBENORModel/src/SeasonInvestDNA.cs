/*
 * Pairs an end date string with an InvestDNA struct and serialises them as fields 0 and 1, with
 * the date first. ReadFrom decodes the same numbers in the same order, and Display prints both
 * under their property names.
 */
namespace LANBENOR.Model {
    using LANBENOR.Core.Protocol;
    using System.Text;
    
    
    public sealed class SeasonInvestDNA : ProtocolStruct {
        
        /// <summary>
        /// Null until it is set or read, whereas the sEndDate string starts empty.
        /// </summary>
        private InvestDNA _stInvestDNA;
        
        private string _sEndDate = string.Empty;
        
        public SeasonInvestDNA() {
        }
        
        public string sEndDate {
            get {
                return this._sEndDate;
            }
            set {
                this._sEndDate = value;
            }
        }
        
        public InvestDNA stInvestDNA {
            get {
                return this._stInvestDNA;
            }
            set {
                this._stInvestDNA = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es) {
            ProtocolEncodeStream tmpeStream = new ProtocolEncodeStream(es);
            tmpeStream.Write(this.sEndDate, 0);
            tmpeStream.Write(this.stInvestDNA, 1);
        }
        
        /// <summary>
        /// The field numbers here must match those in WriteTo, or the decoded date and struct would
        /// be assigned from the wrong fields.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is) {
            this.sEndDate = ((_is.Read(this.sEndDate, 0, false)));
            this.stInvestDNA = _is.Read<InvestDNA>(1, false);
        }
        
        public override void Display(StringBuilder _os, int _level) {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.sEndDate, "sEndDate");
            _ds.Display(this.stInvestDNA, "stInvestDNA");
        }
    }
}
