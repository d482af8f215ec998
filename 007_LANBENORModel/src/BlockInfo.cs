/*
 * Pairs an integer block type with a list of PlateInfo entries, serialized as tags 0 and 1. The
 * generic list overloads of Write, Read and Display handle the PlateInfo entries.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BlockInfo : ProtocolStruct
    {
        public BlockInfo()
        {
        }
        /// <summary>
        /// Held as a plain int, so nothing here checks it against a fixed set of values.
        /// </summary>
        public int eBlockType { get; set; }

        public List<PlateInfo> vBlockDTCode { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.eBlockType, 0);
            _os.Write<PlateInfo>(this.vBlockDTCode, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.eBlockType = _is.Read(this.eBlockType, 0, false);
            this.vBlockDTCode = _is.Read<PlateInfo>(this.vBlockDTCode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.eBlockType, "eBlockType");
            _ps.Display<PlateInfo>(this.vBlockDTCode, "vBlockDTCode");
        }
    }
}
