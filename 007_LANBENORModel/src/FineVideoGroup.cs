using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Group of selected videos of a video block (VideoBlock tag 2). No field of it is read anywhere, so it carries none; the decoder skips whatever the peer sends in it.
    /// </summary>
    public sealed class FineVideoGroup : ProtocolStruct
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
