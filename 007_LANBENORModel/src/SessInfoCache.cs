/*
 * Holds three strings (app, active key and user id) encoded under tags 1, 2 and 3, with no tag 0
 * used. WriteTo and ReadFrom keep that numbering, and Display prints the three fields in the same
 * order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class SessInfoCache : ProtocolStruct
    {
        private string _sApp = string.Empty;

        /// <summary>
        /// Starts empty like the other two strings, so an unset struct still has non-null values to
        /// write.
        /// </summary>
        private string _sActiveKey = string.Empty;

        private string _sUserId = string.Empty;

        public SessInfoCache()
        {
        }

        public string sApp
        {
            get
            {
                return _sApp;
            }
            set
            {
                _sApp = value;
            }
        }

        public string sActiveKey
        {
            get
            {
                return _sActiveKey;
            }
            set
            {
                _sActiveKey = value;
            }
        }

        public string sUserId
        {
            get
            {
                return _sUserId;
            }
            set
            {
                _sUserId = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Numbering begins at 1 here, unlike the structs alongside it that start at 0; a peer
            // must use these same numbers.
            _os.Write(sApp, 1);
            _os.Write(sActiveKey, 2);
            _os.Write(sUserId, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read uses the same tag as its write, and the returned value overwrites the
            // property.
            sApp = _is.Read(sApp, 1, false);
            sActiveKey = _is.Read(sActiveKey, 2, false);
            sUserId = _is.Read(sUserId, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sApp, "sApp");
            _ds.Display(sActiveKey, "sActiveKey");
            _ds.Display(sUserId, "sUserId");
        }
    }
}
