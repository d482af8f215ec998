/*
 * Carries five fields, an int eChannel and four strings, which WriteTo encodes under tags 0
 * through 4 and ReadFrom decodes with the same tags in the same order. Display prints each field
 * under its property name. The tag paired with each field is the only link between a written value
 * and the property ReadFrom fills, so the two methods must change together.
 */
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoChannelDesc : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoChannelDesc() {
        }
        public int eChannel
        {
            get { return _eChannel; }
            set { _eChannel = value; }
        }
        public string sName
        {
            get { return _sName; }
            set { _sName = value; }
        }
        public string sIcon
        {
            get { return _sIcon; }
            set { _sIcon = value; }
        }
        public string sDesc
        {
            get { return _sDesc; }
            set { _sDesc = value; }
        }
        public string sTags
        {
            get { return _sTags; }
            set { _sTags = value; }
        }
        /// <summary>
        /// Tags follow the order in which the properties are declared, from eChannel at 0 to sTags
        /// at 4.
        /// </summary>
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(eChannel, 0);
            _os.Write(sName, 1);
            _os.Write(sIcon, 2);
            _os.Write(sDesc, 3);
            _os.Write(sTags, 4);
        }
        /// <summary>
        /// Each Read call gets the property's current value and its tag, and the result is assigned
        /// back. If sName and sIcon had their tags swapped here only, each string would land in the
        /// other's property.
        /// </summary>
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            eChannel = _is.Read(eChannel, 0, false);
            sName = _is.Read(sName, 1, false);
            sIcon = _is.Read(sIcon, 2, false);
            sDesc = _is.Read(sDesc, 3, false);
            sTags = _is.Read(sTags, 4, false);
        }
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(eChannel, "eChannel");
            _ds.Display(sName, "sName");
            _ds.Display(sIcon, "sIcon");
            _ds.Display(sDesc, "sDesc");
            _ds.Display(sTags, "sTags");
        }
        /// <summary>
        /// eChannel defaults to 0 and the strings to string.Empty, which is what a newly built
        /// instance writes if nothing is set.
        /// </summary>
        int _eChannel;
        string _sName = string.Empty;
        string _sIcon = string.Empty;
        string _sDesc = string.Empty;
        string _sTags = string.Empty;
    }
}
