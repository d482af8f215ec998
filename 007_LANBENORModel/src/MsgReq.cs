/*
 * Carries a single integer status as a protocol structure: WriteTo encodes it under tag 0,
 * ReadFrom decodes it from tag 0, and Display appends it by name to a text dump.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class MsgReq : ProtocolStruct
    {
        //构造函数
        public MsgReq()
        {
        }

        public int iStatus { get; set; }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tag 0 here must match the tag read back in ReadFrom.
            _os.Write(this.iStatus, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iStatus = _is.Read(this.iStatus, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iStatus, "iStatus");
        }
    }
}
