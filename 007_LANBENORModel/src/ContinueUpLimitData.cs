/*
 * Combines one MDayNLimit record with a list of ContinueUpLimit groups under tags 0 and 1, and is
 * itself nested in ContinueUpLimitRsp at tag 3.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 组合
    /// </summary>
    public sealed class ContinueUpLimitData : ProtocolStruct
    {
        /// <summary>
        /// Null until set or decoded, like the list beside it.
        /// </summary>
        private MDayNLimit _stMDayNLimit;
        private System.Collections.Generic.List<ContinueUpLimit> _vContinueUpLimit;

        public MDayNLimit stMDayNLimit
        {
            get { return _stMDayNLimit; }
            set { _stMDayNLimit = value; }
        }

        public System.Collections.Generic.List<ContinueUpLimit> vContinueUpLimit
        {
            get { return _vContinueUpLimit; }
            set { _vContinueUpLimit = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_stMDayNLimit, 0);
            os.Write(_vContinueUpLimit, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The struct field uses the generic Read overload with only tag and flag, so its
            // current value is not passed in, while the list read below passes its current value.
            _stMDayNLimit = _is.Read<MDayNLimit>(0, false);
            _vContinueUpLimit = _is.Read(_vContinueUpLimit, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_stMDayNLimit, "stMDayNLimit");
            _ds.Display(_vContinueUpLimit, "vContinueUpLimit");
        }
    }
}
