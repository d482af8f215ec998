/*
 * Wraps one list of int ids so it can be encoded, decoded and printed through the protocol stream
 * types; the list sits under tag 0 in both directions.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 收藏选股条件历史id集合
    /// </summary>
    public sealed class CollectConditionId : ProtocolStruct
    {
        /// <summary>
        /// Stays null until assigned or filled by ReadFrom.
        /// </summary>
        private System.Collections.Generic.List<int> _vHistoryId;

        public System.Collections.Generic.List<int> vHistoryId
        {
            get { return _vHistoryId; }
            set { _vHistoryId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_vHistoryId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads tag 0 back into the list; the tag must match the one WriteTo uses.
            _vHistoryId = _is.Read(_vHistoryId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_vHistoryId, "vHistoryId");
        }
    }
}
