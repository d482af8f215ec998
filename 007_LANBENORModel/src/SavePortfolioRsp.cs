/*
 * Wraps a single int, iVersion, as tag 0: WriteTo encodes it, ReadFrom restores it from the same
 * tag, and Display prints it with one fixed label.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SavePortfolioRsp : ProtocolStruct
    {
        private int version;
        public SavePortfolioRsp()
        {
        }
        public int iVersion
        {
            get
            {
                return this.version;
            }
            set
            {
                this.version = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream mem_ProtocolEncodeStream = new ProtocolEncodeStream(es);
            mem_ProtocolEncodeStream.Write(iVersion, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Passing the current int selects the int overload of Read for tag 0.
            this.iVersion = _is.Read(this.iVersion, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level)
                .Display(this.iVersion, "" + "\x59d8\x709a\x76ce\x6b4c");
        }
    }
}
