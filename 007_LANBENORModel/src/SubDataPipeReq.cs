/*
 * Carries an integer subscription type under tag 0 and a string-to-string map under tag 1 through
 * the tagged protocol.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubDataPipeReq : ProtocolStruct
    {
        private int m_iSubType;
        /// <summary>
        /// Null until assigned or decoded. The property exposes this same dictionary, so entries
        /// added through it show up in the next WriteTo.
        /// </summary>
        private Dictionary<string, string> m_mSubInfo;

        public SubDataPipeReq()
        {
        }

        public int iSubType { get { return this.m_iSubType; } set { this.m_iSubType = value; } }
        public Dictionary<string, string> mSubInfo { get { return this.m_mSubInfo; } set { this.m_mSubInfo = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_iSubType, 0);
            ss.Write(this.m_mSubInfo, 1);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_iSubType = _is.Read(this.m_iSubType, 0, false);
            this.m_mSubInfo = _is.Read(this.m_mSubInfo, 1, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_iSubType,"iSubType");
            _ds.Display(this.m_mSubInfo,"mSubInfo");
        }
    }
}
