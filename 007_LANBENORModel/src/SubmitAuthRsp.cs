/*
 * Carries one integer result code under tag 0. It is named iRetCode here, rather than iRet as in
 * the other single-code structs.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubmitAuthRsp : ProtocolStruct
    {
        private int m_iRetCode;

        public SubmitAuthRsp()
        {
        }

        public int iRetCode { get { return this.m_iRetCode; } set { this.m_iRetCode = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_iRetCode, 0);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_iRetCode = _is.Read(this.m_iRetCode, 0, false);
        }
        /// <summary>
        /// Prints the code under the label iRetCode, matching its property name.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_iRetCode,"iRetCode");
        }
    }
}
