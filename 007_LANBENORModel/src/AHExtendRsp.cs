using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// A/H extended quote reply. No caller reads a field, so it decodes none.
    /// </summary>
    public sealed class AHExtendRsp : ProtocolStruct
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
