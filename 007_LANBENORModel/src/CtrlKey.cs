/*
 * Holds a key string and a UUID string as a protocol record under tags 0 and 1, printed with the
 * same names.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class CtrlKey : ProtocolStruct
    {
        /// <summary>
        /// Both strings start empty, so a fresh record holds no null until a setter assigns one.
        /// </summary>
        private string _sKey = string.Empty;
        private string _sUUID = string.Empty;

        public string sKey
        {
            get { return _sKey; }
            set { _sKey = value; }
        }

        public string sUUID
        {
            get { return _sUUID; }
            set { _sUUID = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream os = new ProtocolEncodeStream(es);
            os.Write(_sKey, 0);
            os.Write(_sUUID, 1);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Order and tags follow WriteTo: key at 0, UUID at 1.
            _sKey = _is.Read(_sKey, 0, false);
            _sUUID = _is.Read(_sUUID, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(_sKey, "sKey");
            _ds.Display(_sUUID, "sUUID");
        }
    }
}
