/*
 * Wraps a single configuration content string as a one-field protocol struct, written and read
 * under tag 0 and displayed by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{        
    public sealed class ConfigInfo : ProtocolStruct
    {        
        /// <summary>
        /// 配置内容
        /// </summary>
        private string _sConfigContent = string.Empty;
        
        public ConfigInfo()
        {
        }

        public string sConfigContent
        {
            get
            {
                return _sConfigContent;
            }
            set
            {
                _sConfigContent = value;
            }
        } 

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Only tag 0 is in use. Any new field must take tag 1 here and in ReadFrom, leaving
            // this tag unchanged so existing encodings still line up.
            _os.Write(this._sConfigContent, 0);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this._sConfigContent = _is.Read(_sConfigContent, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this._sConfigContent,"sConfigContent");
        }
    }
}
