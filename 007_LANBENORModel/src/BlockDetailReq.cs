/*
 * Carries a date and a list of block codes as a message. WriteTo puts iDate under tag 0 and
 * vBlockCode under tag 1, and ReadFrom reads the same tags back, so a field added to one method
 * needs the same tag in the other.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BlockDetailReq : ProtocolStruct
    {
        public BlockDetailReq()
        {
        }
        public int iDate { get; set; }

        /// <summary>
        /// Left null by the constructor, and WriteTo passes it to the list overload unchanged.
        /// </summary>
        public List<string> vBlockCode { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iDate, 0);
            _os.Write<string>(this.vBlockCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iDate = _is.Read(this.iDate, 0, false);
            this.vBlockCode = _is.Read<string>(this.vBlockCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.iDate, "iDate");
            _ps.Display<string>(this.vBlockCode, "vBlockCode");
        }
    }
}
