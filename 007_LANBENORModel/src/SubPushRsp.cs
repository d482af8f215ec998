/*
 * Carries one integer return code under tag 0 and nothing else.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubPushRsp : ProtocolStruct
    {
        private int m_iRet;

        public SubPushRsp()
        {
        }

        /// <summary>
        /// Plain pass-through to m_iRet; the value is zero until it is set or decoded.
        /// </summary>
        public int iRet { get { return this.m_iRet; } set { this.m_iRet = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_iRet, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_iRet = _is.Read(this.m_iRet, 0, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_iRet,"iRet");
        }
    }
}
