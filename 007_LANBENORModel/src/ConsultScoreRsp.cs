/*
 * Same shape as ConsultScoreExRsp but for ConsultScore items: a single list under tag 0, written,
 * read and displayed as one field.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 个股资讯评分
    /// </summary>
    public sealed class ConsultScoreRsp : ProtocolStruct
    {
        /// <summary>
        /// Left null by default; only ReadFrom or the setter fills it.
        /// </summary>
        private System.Collections.Generic.List<ConsultScore> _vtConsultScore;

        public System.Collections.Generic.List<ConsultScore> vtConsultScore
        {
            get { return _vtConsultScore; }
            set { _vtConsultScore = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_vtConsultScore, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 here must stay in step with the Write call in WriteTo.
            _vtConsultScore = _is.Read(_vtConsultScore, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_vtConsultScore, "vtConsultScore");
        }
    }
}
