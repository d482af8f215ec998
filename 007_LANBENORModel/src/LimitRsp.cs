/*
 * Wraps a single map from string to int, mpLimitRet. WriteTo and ReadFrom carry it as one value at
 * tag 0, and Display prints it by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
using System.Xml.Serialization;

namespace LANBENOR.Model
{
    public sealed class LimitRsp : ProtocolStruct
    {
        /// <summary>
        /// mpLimitRet:
        /// </summary>
        private Dictionary<string, int> _mpLimitRet;
        
        public LimitRsp()
        {
        }


        public Dictionary<string, int> mpLimitRet
        {
            get { return _mpLimitRet; }
            set { _mpLimitRet = value; }
        }
        
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.mpLimitRet, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The map starts null, and the decoded map replaces it outright; entries are not
            // merged into an earlier dictionary.
            this.mpLimitRet = _is.Read(this.mpLimitRet, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.mpLimitRet, "mpLimitRet");
        }

    }
}
