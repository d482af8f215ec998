/*
 * Holds one string-to-string map under tag 0, which is encoded, decoded and displayed through the
 * two-type-parameter map overloads.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class TeachingAnswer : ProtocolStruct
    {
        public TeachingAnswer()
        {
        }
        public Dictionary<string, string> TeachAnsMap
        {
            get
            {
                return this._TeachAnsMap;
            }
            set
            {
                this._TeachAnsMap = value;
            }
        }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The whole map goes out as a single tagged item. It is read back with the same key
            // and value types.
            _os.Write<string, string>(this.TeachAnsMap, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.TeachAnsMap = _is.Read<string, string>(this.TeachAnsMap, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string, string>(this.TeachAnsMap, "TeachAnsMap");
        }
        /// <summary>
        /// The map starts as null until it is set or read.
        /// </summary>
        private Dictionary<string, string> _TeachAnsMap;
    }
}
