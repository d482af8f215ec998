/*
 * Pairs a security code string with a map from string keys to ScoreDesc values, encoded under tags
 * 0 and 1 and printed with the same field names.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 个股评分详情(扩展)
    /// </summary>
    public sealed class ConsultScoreEx : ProtocolStruct
    {
        private string _sDtSecCode = string.Empty;
        /// <summary>
        /// Null until assigned or filled by ReadFrom, while the code string beside it starts empty.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, ScoreDesc> _mpTypeScoreDesc;

        public string sDtSecCode
        {
            get { return _sDtSecCode; }
            set { _sDtSecCode = value; }
        }

        public Dictionary<string, ScoreDesc> mpTypeScoreDesc
        {
            get { return _mpTypeScoreDesc; }
            set { _mpTypeScoreDesc = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_sDtSecCode, 0);
            os.Write(_mpTypeScoreDesc, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            _sDtSecCode = _is.Read(_sDtSecCode, 0, false);
            // The map is read from tag 1 after the code at tag 0, matching WriteTo.
            _mpTypeScoreDesc = _is.Read(_mpTypeScoreDesc, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_sDtSecCode, "sDtSecCode");
            _ds.Display(_mpTypeScoreDesc, "mpTypeScoreDesc");
        }
    }
}
