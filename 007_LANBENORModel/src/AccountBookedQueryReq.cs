using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Account booked-strategy query (STOCKCLOUDSTRATEGY servant). No caller sets a field, so it carries none.
    /// </summary>
    public sealed class AccountBookedQueryReq : ProtocolStruct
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
