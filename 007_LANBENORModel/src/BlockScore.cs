/*
 * Describes one block by code, name, an integer count and a float, using tags 0 to 3 in the same
 * order across WriteTo, ReadFrom and Display.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BlockScore : ProtocolStruct
    {
        public BlockScore()
        {
            // Both strings start empty, while iUpLimit and fRise start at 0 from the type
            // defaults.
            this.sBlockCode = string.Empty;
            this.sBlockName = string.Empty;
        }
        public string sBlockCode { get; set; }

        public string sBlockName { get; set; }

        public int iUpLimit { get; set; }

        public float fRise { get; set; }

        /// <summary>
        /// The tag given with each value must match the tag ReadFrom uses for the same property.
        /// For example, fRise goes out and comes back at tag 3.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.sBlockCode, 0);
            _os.Write(this.sBlockName, 1);
            _os.Write(this.iUpLimit, 2);
            _os.Write(this.fRise, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sBlockCode = _is.Read(this.sBlockCode, 0, false);
            this.sBlockName = _is.Read(this.sBlockName, 1, false);
            this.iUpLimit = _is.Read(this.iUpLimit, 2, false);
            this.fRise = _is.Read(this.fRise, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.sBlockCode, "sBlockCode");
            _ps.Display(this.sBlockName, "sBlockName");
            _ps.Display(this.iUpLimit, "iUpLimit");
            _ps.Display(this.fRise, "fRise");
        }
    }
}
