/*
 * Reply holding a single int-to-int map under tag 0; WriteTo, ReadFrom and Display use the generic
 * int, int overloads for it.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    public sealed class ServerCommonConfRsp : ProtocolStruct
    {
        /// <summary>
        /// Starts null; nothing here creates the dictionary.
        /// </summary>
        private Dictionary<int, int> _mServerConf;

        public ServerCommonConfRsp()
        {
        }

        public Dictionary<int, int> mServerConf
        {
            get
            {
                return _mServerConf;
            }
            set
            {
                _mServerConf = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<int, int>(mServerConf, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The map overload takes the current dictionary and returns the decoded one, which
            // replaces the property.
            mServerConf = _is.Read<int, int>(mServerConf, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int, int>(mServerConf, "mServerConf");
        }
    }
}
