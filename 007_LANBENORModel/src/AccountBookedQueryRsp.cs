using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Account booked-strategy reply. No caller reads a field, so it decodes none.
    /// </summary>
    public sealed class AccountBookedQueryRsp : ProtocolStruct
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
