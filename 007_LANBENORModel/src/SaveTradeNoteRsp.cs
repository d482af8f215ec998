/*
 * Wraps a single int, iVersion, as tag 0, in the same layout and with the same label as
 * SavePortfolioRsp: WriteTo encodes it, ReadFrom restores it and Display prints it.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SaveTradeNoteRsp : ProtocolStruct
    {
        private int version;
        public SaveTradeNoteRsp()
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
        /// <summary>
        /// Passing the current int selects the int overload of Read for tag 0.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iVersion = _is.Read(this.iVersion, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level)
                .Display(this.iVersion, "" + "\x59d8\x709a\x76ce\x6b4c");
        }
    }
}
