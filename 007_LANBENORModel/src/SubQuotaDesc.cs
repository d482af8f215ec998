/*
 * Pairs an integer id with a string name as a protocol struct, with the id under tag 0 and the
 * name under tag 1.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubQuotaDesc : ProtocolStruct
    {
        private int m_iSubId;
        private string m_sFactorName = string.Empty;

        public SubQuotaDesc()
        {
        }

        public int iSubId { get { return this.m_iSubId; } set { this.m_iSubId = value; } }
        public string sFactorName { get { return this.m_sFactorName; } set { this.m_sFactorName = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_iSubId, 0);
            ss.Write(this.m_sFactorName, 1);
        }
        /// <summary>
        /// Reads the same two tags that WriteTo writes. The id starts at zero and the name starts
        /// empty, and those are the values passed to Read on a fresh object.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_iSubId = _is.Read(this.m_iSubId, 0, false);
            this.m_sFactorName = _is.Read(this.m_sFactorName, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_iSubId,"iSubId");
            _ds.Display(this.m_sFactorName,"sFactorName");
        }
    }
}
