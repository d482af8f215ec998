/*
 * Pairs an integer result with a long account id and moves both through the protocol streams as
 * tags 0 and 1.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ClosePriviRsp: ProtocolStruct
    {
        int m_iResult;
        long m_iAccountId;

        public int iResult
        {
            get
            {
                return m_iResult;
            }
            set
            {
                m_iResult = value;
            }
        }

        public long iAccountId
        {
            get
            {
                return m_iAccountId;
            }
            set
            {
                m_iAccountId = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.iResult, 0);
            // The long account id is written with WriteUInt32 and read back with ReadUInt32, the
            // same call pair ClearAlertMessageListReq uses for its account id.
            _os.WriteUInt32(this.iAccountId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both reads pass the field's current value along with its tag.
            this.iResult = _is.Read<int>(this.iResult, 0, false);
            this.iAccountId = _is.ReadUInt32(this.iAccountId, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(this.iResult, "iResult");
            _ds.Display(this.iAccountId, "iAccountId");
        }
    }
}
