/*
 * Pairs an int link code with a nested YunLoginRsp and encodes them under tags 0 and 1. The nested
 * response starts null, and ReadFrom replaces it with a new YunLoginRsp from the generic Read
 * rather than filling in an existing one.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class AckLoginRsp : ProtocolStruct
    {
        private int linkCode = 0;
        private YunLoginRsp loginRsp = null;

        public AckLoginRsp()
        {
        }

        public int iLinkCode
        {
            get { return this.linkCode; }
            set { this.linkCode = value; }
        }
        public YunLoginRsp stLoginRsp
        {
            get { return this.loginRsp; }
            set { this.loginRsp = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iLinkCode, 0);
            _os.Write(this.stLoginRsp, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iLinkCode = _is.Read(this.iLinkCode, 0, false);
            // Unlike the int read above it, this struct read gets no current value, only the tag.
            this.stLoginRsp = _is.Read<YunLoginRsp>(1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iLinkCode, "iLinkCode");
            _ds.Display<YunLoginRsp>(this.stLoginRsp, "stLoginRsp");
        }
    }

}
