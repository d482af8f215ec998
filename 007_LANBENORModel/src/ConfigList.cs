/*
 * Describes one listed configuration entry: its ID, name, last modification time and the person
 * who last changed it. The four values use protocol tags 0 through 3 in declaration order in both
 * WriteTo and ReadFrom, and Display prints each by name. Both strings start empty and both
 * integers start at 0.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    /// <summary>
    /// Unlike the history entry type, the ID here is an int handled with the plain Write and Read
    /// calls.
    /// </summary>
    public sealed class ConfigList : ProtocolStruct
    {        
        /// <summary>
        /// 配置ID
        /// </summary>
        private int _iConfigId;

        /// <summary>
        /// 配置名字
        /// </summary>
        private string _sConfigName = string.Empty;

        /// <summary>
        /// 最后修改时间
        /// </summary>
        private int _iLastModifyTime;

        /// <summary>
        /// 最后修改人
        /// </summary>
        private string _sLastModifyPerson = string.Empty;
        
        public ConfigList()
        {
        }

        public int iConfigId
        {
            get
            {
                return _iConfigId;
            }
            set
            {
                _iConfigId = value;
            }
        } 

        public string sConfigName
        {
            get
            {
                return _sConfigName;
            }
            set
            {
                _sConfigName = value;
            }
        } 

        public int iLastModifyTime
        {
            get
            {
                return _iLastModifyTime;
            }
            set
            {
                _iLastModifyTime = value;
            }
        } 

        public string sLastModifyPerson
        {
            get
            {
                return _sLastModifyPerson;
            }
            set
            {
                _sLastModifyPerson = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Each tag number must match the one ReadFrom uses for the same field. For example,
            // giving sConfigName and sLastModifyPerson each other's tags only here would put each
            // string into the other field on decode.
            _os.Write(this._iConfigId, 0);
            _os.Write(this._sConfigName, 1);
            _os.Write(this._iLastModifyTime, 2);
            _os.Write(this._sLastModifyPerson, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._iConfigId = _is.Read(_iConfigId, 0, false);
            this._sConfigName = _is.Read(_sConfigName, 1, false);
            this._iLastModifyTime = _is.Read(_iLastModifyTime, 2, false);
            this._sLastModifyPerson = _is.Read(_sLastModifyPerson, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iConfigId,"iConfigId");
            _ds.Display(this._sConfigName,"sConfigName");
            _ds.Display(this._iLastModifyTime,"iLastModifyTime");
            _ds.Display(this._sLastModifyPerson,"sLastModifyPerson");
        }
    }
}
