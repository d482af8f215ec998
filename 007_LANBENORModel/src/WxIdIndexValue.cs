/*
 * Holds one account id and moves it through the protocol streams under tag 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WxIdIndexValue : ProtocolStruct
    {
        public WxIdIndexValue()
        {
        }

        private long _iAccountId;

        public long iAccountId
        {
            get
            {
                return this._iAccountId;
            }
            set
            {
                this._iAccountId = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The long property goes out through WriteUInt32 rather than the generic Write, and
            // ReadFrom uses the matching ReadUInt32. The two must stay paired for tag 0 so that
            // both sides agree on the encoding.
            _os.WriteUInt32(iAccountId, 0);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iAccountId = _is.ReadUInt32(iAccountId, 0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iAccountId, "iAccountId");
        }
    }
}
