/*
 * Carries a single int, iID, that is encoded and decoded under tag 0 and displayed by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WxTalkFreeReq : ProtocolStruct
    {
        public WxTalkFreeReq()
        {
        }

        private int _iID;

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


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tag 0 is the only tag, and ReadFrom reads iID back from it. A new instance sends 0
            // unless iID is set, because the int field defaults to zero.
            _os.Write(iID, 0);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iID = _is.Read(iID, 0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iID, "iID");
        }
    }
}
