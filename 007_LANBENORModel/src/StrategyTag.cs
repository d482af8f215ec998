/*
 * Pairs a tag name with an integer class and moves both through the tagged protocol: the name
 * under tag 0 and the class under tag 1, in the same order for writing, reading and display.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StrategyTag : ProtocolStruct
    {
        private string m_TagName = string.Empty;
        private int m_TagClass;

        public StrategyTag()
        {
        }

        public string sTagName { get { return this.m_TagName; } set { this.m_TagName = value; } }
        /// <summary>
        /// Despite the s prefix, this property holds an int, and Display prints it under the same
        /// name.
        /// </summary>
        public int sTagClass { get { return this.m_TagClass; } set { this.m_TagClass = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_TagName, 0);
            ss.Write(this.m_TagClass, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_TagName = _is.Read(this.m_TagName, 0, false);
            this.m_TagClass = _is.Read(this.m_TagClass, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_TagName,"sTagName");
            _ds.Display(this.m_TagClass,"sTagClass");
        }
    }
}
