/*
 * Holds an int count, a float rate and a list of StockBaseInfo entries as one protocol record
 * under tags 0, 1 and 2; ContinueLimitUpInfo and ContinueUpLimitData both nest it.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 连续进板数据
    /// </summary>
    public sealed class ContinueUpLimit : ProtocolStruct
    {
        private int _iContinue;
        /// <summary>
        /// Stored as a single-precision float, so a rate such as 0.1 is kept only approximately.
        /// </summary>
        private float _fUpGradeRate;
        /// <summary>
        /// The only reference-type field here, so it is the one member that can be null after
        /// construction.
        /// </summary>
        private System.Collections.Generic.List<StockBaseInfo> _vContinueStock;

        public int iContinue
        {
            get { return _iContinue; }
            set { _iContinue = value; }
        }

        public float fUpGradeRate
        {
            get { return _fUpGradeRate; }
            set { _fUpGradeRate = value; }
        }

        public System.Collections.Generic.List<StockBaseInfo> vContinueStock
        {
            get { return _vContinueStock; }
            set { _vContinueStock = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_iContinue, 0);
            os.Write(_fUpGradeRate, 1);
            os.Write(_vContinueStock, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads back in tag order 0, 1, 2, matching WriteTo.
            _iContinue = _is.Read(_iContinue, 0, false);
            _fUpGradeRate = _is.Read(_fUpGradeRate, 1, false);
            _vContinueStock = _is.Read(_vContinueStock, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_iContinue, "iContinue");
            _ds.Display(_fUpGradeRate, "fUpGradeRate");
            _ds.Display(_vContinueStock, "vContinueStock");
        }
    }
}
