/*
 * Reply with one int result under tag 0, encoded, decoded and displayed by the three overrides.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SetAccountIdToDeviceTokenRsp : ProtocolStruct
    {
        /// <summary>
        /// Zero until it is set or decoded.
        /// </summary>
        private int _iRet;

        public SetAccountIdToDeviceTokenRsp()
        {
        }

        public int iRet
        {
            get
            {
                return _iRet;
            }
            set
            {
                _iRet = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // A new wrapper stream is built over es for this single write.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(iRet, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Tag 0 must match WriteTo; the decoded int replaces iRet.
            iRet = _is.Read(iRet, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(iRet, "iRet");
        }
    }
}
