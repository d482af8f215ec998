/*
 * Wraps one integer iId as a request, written and read at tag 0 and shown by name in Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class QuickPushReq : ProtocolStruct
    {
        /// <summary>
        /// Starts at 0, so a request that never sets iId encodes 0 at tag 0.
        /// </summary>
        int _iId;

        public QuickPushReq()
        {
        }

        public int iId
        {
            get
            {
                return _iId;
            }
            set
            {
                _iId = value;
            }
        }

        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iId, 0);
        }


        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
        {
            this.iId = _is.Read(this.iId, 0, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iId, "iId");
        }
    }
}
