/*
 * Protocol struct for one leading stock of a sector: code, name, sector id, last price and
 * previous close. These fields are written and read under tags 0 to 4 in that order, and Display
 * lists them under their field names.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 板块领涨股（热门/最强板块的前三只）：代码、名称、板块号、最新价与昨收
    /// </summary>
    public sealed class BlockTopStock : ProtocolStruct
    {
        /// <summary>
        /// Both strings start empty, so they are never null unless a caller assigns null.
        /// </summary>
        public string secCode { get; set; } = string.Empty;
        public string secName { get; set; } = string.Empty;
        public int iBlockId { get; set; }
        /// <summary>
        /// Both prices are kept as they arrive; this struct computes no change from them.
        /// </summary>
        public float fLastPrice { get; set; }
        public float fPreClosePrice { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(this.secCode, 0);
            os.Write(this.secName, 1);
            os.Write(this.iBlockId, 2);
            os.Write(this.fLastPrice, 3);
            os.Write(this.fPreClosePrice, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each field must be read under the same tag WriteTo used; for example, tag 2 is
            // iBlockId in both, and a mismatch would put one value into another field.
            this.secCode = _is.Read(this.secCode, 0, false);
            this.secName = _is.Read(this.secName, 1, false);
            this.iBlockId = _is.Read(this.iBlockId, 2, false);
            this.fLastPrice = _is.Read(this.fLastPrice, 3, false);
            this.fPreClosePrice = _is.Read(this.fPreClosePrice, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.secCode, "secCode");
            _ds.Display(this.secName, "secName");
            _ds.Display(this.iBlockId, "iBlockId");
            _ds.Display(this.fLastPrice, "fLastPrice");
            _ds.Display(this.fPreClosePrice, "fPreClosePrice");
        }
    }
}
