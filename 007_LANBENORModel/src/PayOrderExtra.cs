using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Extra data of a pay-order request (GetPayOrderIdReq tag 4). No field of it is read anywhere, so it carries none; the decoder skips whatever the peer sends in it.
    /// </summary>
    public sealed class PayOrderExtra : ProtocolStruct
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
