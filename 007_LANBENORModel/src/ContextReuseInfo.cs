/*
 * Wraps a list of OneConversationMatchedNE entries as a protocol record under tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 添加语音上下文管理
    /// </summary>
    public sealed class ContextReuseInfo : ProtocolStruct
    {
        /// <summary>
        /// Null until set or decoded.
        /// </summary>
        private System.Collections.Generic.List<OneConversationMatchedNE> _vcMatchedNE;

        public System.Collections.Generic.List<OneConversationMatchedNE> vcMatchedNE
        {
            get { return _vcMatchedNE; }
            set { _vcMatchedNE = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_vcMatchedNE, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Unlike every other ReadFrom in these records, this read passes true rather than
            // false as its third argument; keep that flag if the field is moved or renumbered.
            _vcMatchedNE = _is.Read(_vcMatchedNE, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_vcMatchedNE, "vcMatchedNE");
        }
    }
}
