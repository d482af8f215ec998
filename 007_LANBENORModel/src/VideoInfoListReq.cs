/*
 * Carries two ints, iBeginID and iCount, which WriteTo writes under tags 0 and 1 and ReadFrom
 * reads back from the same tags. Display prints both by name.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoInfoListReq : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoInfoListReq() {
        }
        public int iBeginID
        {
            get { return _iBeginID; }
            set { _iBeginID = value; }
        }
        /// <summary>
        /// Nothing ties iCount to a range, so a zero or negative value is stored and written as it
        /// is.
        /// </summary>
        public int iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(iBeginID, 0);
            _os.Write(iCount, 1);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            iBeginID = _is.Read(iBeginID, 0, false);
            iCount = _is.Read(iCount, 1, false);
        }
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(iBeginID, "iBeginID");
            _ds.Display(iCount, "iCount");
        }
        /// <summary>
        /// Both fields start at 0 on a new instance, and that is what WriteTo sends if they are
        /// never set.
        /// </summary>
        int _iBeginID;
        int _iCount;
    }
}
