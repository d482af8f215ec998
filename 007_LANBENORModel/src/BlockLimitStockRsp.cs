/*
 * Response with a result code, a message and a list of LimitConstituentStock entries under tags 0
 * to 2. ReadFrom reads them back in the same order, and Display prints them under their property
 * names.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BlockLimitStockRsp : ProtocolStruct
    {
        public BlockLimitStockRsp()
        {
            // Only the message is initialized; vStock remains null until decoded or assigned.
            this.sRetMsg = string.Empty;
        }
        public int iRetCode { get; set; }

        public string sRetMsg { get; set; }

        public List<LimitConstituentStock> vStock { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sRetMsg, 1);
            _os.Write<LimitConstituentStock>(this.vStock, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each Read receives the property's current value together with its tag, and the
            // returned value overwrites the property.
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
            this.vStock = _is.Read<LimitConstituentStock>(this.vStock, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.iRetCode, "iRetCode");
            _ps.Display(this.sRetMsg, "sRetMsg");
            _ps.Display<LimitConstituentStock>(this.vStock, "vStock");
        }
    }
}
