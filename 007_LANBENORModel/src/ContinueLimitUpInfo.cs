/*
 * Holds a map from int keys to ContinueUpLimit records as one protocol field at tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 封装昨日的涨停数据 用于查询
    /// </summary>
    public sealed class ContinueLimitUpInfo : ProtocolStruct
    {
        /// <summary>
        /// The int key lives only in the map, and nothing here ties it to the value's own iContinue
        /// field.
        /// </summary>
        private System.Collections.Generic.Dictionary<int, ContinueUpLimit> _mapContinueUpLimit;

        public Dictionary<int, ContinueUpLimit> mapContinueUpLimit
        {
            get { return _mapContinueUpLimit; }
            set { _mapContinueUpLimit = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_mapContinueUpLimit, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads the whole map back from tag 0, the same tag WriteTo uses.
            _mapContinueUpLimit = _is.Read(_mapContinueUpLimit, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_mapContinueUpLimit, "mapContinueUpLimit");
        }
    }
}
