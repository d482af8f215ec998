/*
 * Carries one configuration parameter, a limit on the number of match results, as a single int on
 * protocol tag 0 that WriteTo, ReadFrom and Display handle by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConfigParameter : ProtocolStruct
    {        
        /// <summary>
        /// 匹配数量限制
        /// </summary>
        private int _iMatchResultLimitNum;
        
        public ConfigParameter()
        {
        }

        /// <summary>
        /// The setter has no range check, so zero or negative limits are stored and passed to the
        /// encoder as given.
        /// </summary>
        public int iMatchResultLimitNum
        {
            get
            {
                return _iMatchResultLimitNum;
            }
            set
            {
                _iMatchResultLimitNum = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this._iMatchResultLimitNum, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The field stays 0 until ReadFrom or the setter assigns it.
            this._iMatchResultLimitNum = _is.Read(_iMatchResultLimitNum, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._iMatchResultLimitNum,"iMatchResultLimitNum");
        }
    }
}
