/*
 * Wraps a dictionary of ConnInfo entries, keyed by a string the field comment calls the GUID, as
 * one protocol field on tag 0 for WriteTo, ReadFrom and Display.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConnInfoMap : ProtocolStruct
    {        
        /// <summary>
        /// GUID和Conn映射
        /// </summary>
        private Dictionary<string, ConnInfo> _mConnInfo;
        
        public ConnInfoMap()
        {
        }

        /// <summary>
        /// The getter returns the dictionary itself. It is null until a setter or ReadFrom assigns
        /// one, since the constructor creates none.
        /// </summary>
        public Dictionary<string, ConnInfo> mConnInfo
        {
            get
            {
                return _mConnInfo;
            }
            set
            {
                _mConnInfo = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._mConnInfo, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._mConnInfo = _is.Read(_mConnInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._mConnInfo,"mConnInfo");
        }
    }
}
