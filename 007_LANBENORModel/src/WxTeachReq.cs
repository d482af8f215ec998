/*
 * Wraps a single integer, iID, which ReadFrom, WriteTo and Display each handle at tag 0 in one
 * chained call.
 */
namespace LANBENOR.Model
{
    using System.Text;
    using LANBENOR.Core.Protocol;

    public sealed class WxTeachReq : ProtocolStruct
    {
        private int _iID;

        public WxTeachReq()
        {
        }

        public override void Display(StringBuilder _os, int _level)
        {
            new ProtocolDisplayer(_os, _level).Display(this.iID, "iID");
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Uses the same tag 0 that WriteTo writes with, so changing one without the other
            // breaks the pairing.
            this.iID = _is.Read(this.iID, 0, false);
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            new ProtocolEncodeStream(es).Write(this.iID, 0);
        }

        public int iID
        {
            get
            {
                return this._iID;
            }
            set
            {
                this._iID = value;
            }
        }
    }
}
