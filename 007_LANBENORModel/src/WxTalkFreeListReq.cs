/*
 * Carries two ints, iBeginID and iCount, and moves them through the protocol streams under tags 0
 * and 1, with Display printing both by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class WxTalkFreeListReq : ProtocolStruct
    {

        public WxTalkFreeListReq()
        {
        }

        /// <summary>
        /// Neither value is range-checked here, so a zero or negative iCount is written and read
        /// like any other int.
        /// </summary>
        private int _iBeginID;

        private int _iCount;

        public int iBeginID
        {
            get
            {
                return this._iBeginID;
            }
            set
            {
                this._iBeginID = value;
            }
        }
        public int iCount
        {
            get
            {
                return this._iCount;
            }
            set
            {
                this._iCount = value;
            }
        }


        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0 and 1 must match ReadFrom's. Swapping them on one side only would exchange
            // the two values on decode.
            _os.Write(iBeginID, 0);
            _os.Write(iCount, 1);
        }


        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            iBeginID = _is.Read(iBeginID, 0, false);
            iCount = _is.Read(iCount, 1, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(iBeginID, "iBeginID");
            _ds.Display(iCount, "iCount");
        }
    }
}
