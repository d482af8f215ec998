/*
 * Pairs a name string and an image string with a map from int keys to strings. WriteTo writes them
 * under tags 0, 1 and 2, ReadFrom reads them back under the same tags, and Display prints all
 * three by property name.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class VideoConfig : LANBENOR.Core.Protocol.ProtocolStruct
    {
        public VideoConfig() {
        }
        public string sVideoName
        {
            get { return _sVideoName; }
            set { _sVideoName = value; }
        }
        public Dictionary<int, string> mChannelConfig
        {
            get { return _mChannelConfig; }
            set { _mChannelConfig = value; }
        }
        public string sImgUrl
        {
            get { return _sImgUrl; }
            set { _sImgUrl = value; }
        }
        public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es) {
            LANBENOR.Core.Protocol.ProtocolEncodeStream _os = new LANBENOR.Core.Protocol.ProtocolEncodeStream(es);
            _os.Write(sVideoName, 0);
            _os.Write(mChannelConfig, 1);
            _os.Write(sImgUrl, 2);
        }
        public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is) {
            sVideoName = _is.Read(sVideoName, 0, false);
            // The map is read with the same call shape as the strings: its current value and tag 1
            // are passed, and the result replaces the property.
            mChannelConfig = _is.Read(mChannelConfig, 1, false);
            sImgUrl = _is.Read(sImgUrl, 2, false);
        }
        public override void Display(StringBuilder _os, int _level) {
            LANBENOR.Core.Protocol.ProtocolDisplayer _ds = new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level);
            _ds.Display(sVideoName, "sVideoName");
            _ds.Display(mChannelConfig, "mChannelConfig");
            _ds.Display(sImgUrl, "sImgUrl");
        }
        string _sVideoName = string.Empty;
        /// <summary>
        /// Unlike the two strings, the map has no initializer, so it is null on a new instance
        /// until it is assigned or read.
        /// </summary>
        Dictionary<int, string> _mChannelConfig;
        string _sImgUrl = string.Empty;
    }
}
