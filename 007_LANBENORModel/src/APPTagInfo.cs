using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// App-side tag set of an unusual-move record (UnusualDetail tag 8). No field of it is read anywhere, so it carries none; the decoder skips whatever the peer sends in it.
    /// </summary>
    public sealed class APPTagInfo : ProtocolStruct
    {
        public override void WriteTo(ProtocolEncodeStream es)
        {
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
        }
    }
}
