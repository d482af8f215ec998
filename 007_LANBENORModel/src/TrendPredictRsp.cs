/*
 * Carries two separate lists of STTrendPredict entries as one protocol struct. The first list goes
 * under tag 0 and the second under tag 1, and writing, reading and display all follow that order.
 */
#pragma warning disable 1591
#pragma warning disable 0169, 3021, 0618, 1998
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Collections.Generic;
    using System.Text;
    
    
    /// <summary>
    /// 分时预测响应
    /// </summary>
    public sealed class TrendPredictRsp : ProtocolStruct
    {
        
        /// <summary>
        /// Both lists start null, so a response built here without assigning them passes null to
        /// Write.
        /// </summary>
        private List<STTrendPredict> _vtTrendPredict;
        
        /// <summary>
        /// Kept apart from the first list; the two are never merged or compared in this class.
        /// </summary>
        private List<STTrendPredict> _vtTrendPredictNew;
        
        public TrendPredictRsp()
        {
        }
        
        public List<STTrendPredict> vtTrendPredict
        {
            get
            {
                return this._vtTrendPredict;
            }
            set
            {
                this._vtTrendPredict = value;
            }
        }
        
        public List<STTrendPredict> vtTrendPredictNew
        {
            get
            {
                return this._vtTrendPredictNew;
            }
            set
            {
                this._vtTrendPredictNew = value;
            }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.vtTrendPredict, 0);
            _os.Write(this.vtTrendPredictNew, 1);
        }
        
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each list is read under its own tag and assigned in turn, replacing any list the
            // object held.
            this.vtTrendPredict = _is.Read(this.vtTrendPredict, 0, false);
            this.vtTrendPredictNew = _is.Read(this.vtTrendPredictNew, 1, false);
        }
        
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.vtTrendPredict, "vtTrendPredict");
            _ds.Display(this.vtTrendPredictNew, "vtTrendPredictNew");
        }
    }
}
#pragma warning restore 1591
