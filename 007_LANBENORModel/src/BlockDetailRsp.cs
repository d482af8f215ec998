/*
 * Holds a result code, a message and a list of BlockDetail records under tags 0, 1 and 2. WriteTo,
 * ReadFrom and Display handle them in that order, and the tags in WriteTo and ReadFrom must stay
 * identical for the fields to line up.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class BlockDetailRsp : ProtocolStruct
    {
        public BlockDetailRsp()
        {
            // Only sRetMsg gets a starting value; iRetCode starts at 0 and vBlockDetail stays null
            // until ReadFrom or a caller assigns it.
            this.sRetMsg = string.Empty;
        }
        public int iRetCode { get; set; }

        public string sRetMsg { get; set; }

        public List<BlockDetail> vBlockDetail { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sRetMsg, 1);
            _os.Write<BlockDetail>(this.vBlockDetail, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
            this.vBlockDetail = _is.Read<BlockDetail>(this.vBlockDetail, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ps = new ProtocolDisplayer(_os, _level);
            _ps.Display(this.iRetCode, "iRetCode");
            _ps.Display(this.sRetMsg, "sRetMsg");
            _ps.Display<BlockDetail>(this.vBlockDetail, "vBlockDetail");
        }
    }
}
