/*
 * Wire struct for one strongest-block entry with six tagged fields, tags 0 to 5 in declaration
 * order, ending in a list of BlockTopStock that encode themselves. It uses auto-properties, so
 * WriteTo and ReadFrom go through the property accessors. The two strings start empty and the list
 * starts null.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 最强板块：代码、板块号、名称、涨跌幅、成交额（万）及前三只领涨股
    /// </summary>
    public sealed class TopBlock : ProtocolStruct
    {
        public string secCode { get; set; } = string.Empty;
        public int iBlockId { get; set; }
        public string blockName { get; set; } = string.Empty;
        public float fDiffv { get; set; }
        /// <summary>
        /// iDealAmount is a long, so tag 4 goes out as a 64-bit value, and the reader must keep the
        /// same type.
        /// </summary>
        public long iDealAmount { get; set; }
        public List<BlockTopStock> vecTopThree { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this.secCode, 0);
            os.Write(this.iBlockId, 1);
            os.Write(this.blockName, 2);
            os.Write(this.fDiffv, 3);
            os.Write(this.iDealAmount, 4);
            // The element type is named explicitly, and the Read<BlockTopStock> call at the same
            // tag 5 mirrors it.
            os.Write<BlockTopStock>(this.vecTopThree, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.secCode = _is.Read(this.secCode, 0, false);
            this.iBlockId = _is.Read(this.iBlockId, 1, false);
            this.blockName = _is.Read(this.blockName, 2, false);
            this.fDiffv = _is.Read(this.fDiffv, 3, false);
            this.iDealAmount = _is.Read(this.iDealAmount, 4, false);
            this.vecTopThree = _is.Read<BlockTopStock>(this.vecTopThree, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.secCode, "secCode");
            _ds.Display(this.iBlockId, "iBlockId");
            _ds.Display(this.blockName, "blockName");
            _ds.Display(this.fDiffv, "fDiffv");
            _ds.Display(this.iDealAmount, "iDealAmount");
            _ds.Display<BlockTopStock>(this.vecTopThree, "vecTopThree");
        }
    }
}
