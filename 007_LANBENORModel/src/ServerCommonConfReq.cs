/*
 * Carries a string sDUA at tag 0 and an account id at tag 1. The id is held as a long but sent
 * through the UInt32 write and read methods.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class ServerCommonConfReq : ProtocolStruct
    {
        private string _sDUA = string.Empty;
        private long _iAccountId;

        public ServerCommonConfReq()
        {
        }

        public string sDUA
        {
            get
            {
                return _sDUA;
            }
            set
            {
                _sDUA = value;
            }
        }

        public long iAccountId
        {
            get
            {
                return _iAccountId;
            }
            set
            {
                _iAccountId = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sDUA, 0);
            // Written with WriteUInt32 and read back with ReadUInt32 in ReadFrom; the two calls
            // must stay paired or tag 1 will not decode to the same value.
            _os.WriteUInt32(iAccountId, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sDUA = _is.Read(sDUA, 0, false);
            iAccountId = _is.ReadUInt32(iAccountId, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sDUA, "sDUA");
            // Display shows the long as it is held, with no UInt32 step.
            _ds.Display(iAccountId, "iAccountId");
        }
    }
}
