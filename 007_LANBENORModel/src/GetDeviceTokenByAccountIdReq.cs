/*
 * Asks for the device tokens of one account, sending only the account id under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class GetDeviceTokenByAccountIdReq : ProtocolStruct
    {
        long m_iAccountId;

        public GetDeviceTokenByAccountIdReq()
        {
        }

        public long iAccountId
        {
            get { return m_iAccountId; }
            set { m_iAccountId = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The long field goes out through WriteUInt32 and comes back through ReadUInt32, so
            // the two calls must change together if the encoding changes.
            _os.WriteUInt32(iAccountId, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iAccountId = _is.ReadUInt32(iAccountId, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iAccountId, "iAccountId");
        }

    }
}
