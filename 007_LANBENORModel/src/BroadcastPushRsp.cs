/*
 * Response carrying one integer result, encoded and decoded under tag 0 and printed by Display.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BroadcastPushRsp : ProtocolStruct
    {
        public BroadcastPushRsp()
        {
        }
        /// <summary>
        /// Not set by the constructor, so it stays 0 until ReadFrom or a caller assigns it.
        /// </summary>
        public int iRet { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRet, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRet = _is.Read(this.iRet, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.iRet, "iRet");
        }
    }
}
