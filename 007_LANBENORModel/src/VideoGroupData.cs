/*
 * Holds an int id and a string name, which WriteTo writes under tags 0 and 1. ReadFrom reads them
 * back from the same tags in the same order, and Display prints them by name.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoGroupData : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoGroupData() {
        }
        public int iGroupId
        {
            get { return _iGroupId; }
            set { _iGroupId = value; }
        }
        public string sGroupName
        {
            get { return _sGroupName; }
            set { _sGroupName = value; }
        }
        /// <summary>
        /// Each field's tag here must equal its tag in ReadFrom. Swapping the tags in one method
        /// alone would make the int read look under the tag that holds the string.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(iGroupId, 0);
            _os.Write(sGroupName, 1);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            iGroupId = _is.Read(iGroupId, 0, false);
            sGroupName = _is.Read(sGroupName, 1, false);
        }
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(iGroupId, "iGroupId");
            _ds.Display(sGroupName, "sGroupName");
        }
        /// <summary>
        /// The id starts at 0 and the name at string.Empty on a new instance.
        /// </summary>
        int _iGroupId;
        string _sGroupName = string.Empty;
    }
}
