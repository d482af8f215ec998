/*
 * Pairs two integers, iSig under tag 0 and iCount under tag 1, as a protocol struct that writes,
 * reads and displays them in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class SigCountSt : ProtocolStruct
    {
        /// <summary>
        /// Both start at zero, so an object that is never read from a stream encodes as two zeros.
        /// </summary>
        private int iSig_ = 0;
        private int iCount_ = 0;
        public SigCountSt()
        {
        }
        public int iSig { get { return iSig_; } set { iSig_ = value; } }
        public int iCount { get { return iCount_; } set { iCount_ = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            var os = new ProtocolEncodeStream(es);
            os.Write(this.iSig, 0);
            os.Write(this.iCount, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iSig = _is.Read(this.iSig, 0, false);
            this.iCount = _is.Read(this.iCount, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.iSig, "iSig");
            displayer.Display(this.iCount, "iCount");
        }
    }
}
