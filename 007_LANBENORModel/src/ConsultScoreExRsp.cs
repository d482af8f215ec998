/*
 * Wraps a list of ConsultScoreEx records under tag 0, so a whole batch of per-security score maps
 * travels as one protocol record.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 个股评分详情(扩展)
    /// </summary>
    public sealed class ConsultScoreExRsp : ProtocolStruct
    {
        /// <summary>
        /// Null until assigned or decoded; callers reading vtConsultScoreEx should expect null when
        /// nothing was set.
        /// </summary>
        private System.Collections.Generic.List<ConsultScoreEx> _vtConsultScoreEx;

        public System.Collections.Generic.List<ConsultScoreEx> vtConsultScoreEx
        {
            get { return _vtConsultScoreEx; }
            set { _vtConsultScoreEx = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_vtConsultScoreEx, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tag 0, the only tag WriteTo emits for this type.
            _vtConsultScoreEx = _is.Read(_vtConsultScoreEx, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_vtConsultScoreEx, "vtConsultScoreEx");
        }
    }
}
