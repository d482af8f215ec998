/*
 * Wraps a single integer version for the protocol streams, writing it and reading it back under
 * tag 0.
 */
namespace LANBENOR.Model
{
    using LANBENOR.Core.Protocol;
    using System.Runtime.CompilerServices;
    using System.Text;

    public sealed class NotePortfolioInfo : ProtocolStruct
    {
        private int _iVersion;

        public int iVersion
        {
            get
            {
                return this._iVersion;
            }
            set
            {
                this._iVersion = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // The encoder wrapper is not kept. This one Write call under tag 0 is the whole
            // encoding, and ReadFrom must use the same tag.
            new ProtocolEncodeStream(es).Write(this.iVersion, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // On a fresh instance the current value passed in is 0, the int default.
            this.iVersion = _is.Read<int>(this.iVersion, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.iVersion, l.ej(1628052546));
        }
    }
}
