/*
 * Carries two integer codes under tags 0 and 1 and a ConditionPickStrategy under tag 2 through the
 * tagged protocol. The strategy sits at tag 2 here, where the request struct puts it at tag 3.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class SubConditionPickStrategyRsp : ProtocolStruct
    {
        private int m_iRet;
        private int m_eSubResult;
        private ConditionPickStrategy m_stConditionPickStrategy;

        public SubConditionPickStrategyRsp()
        {
        }

        public int iRet { get { return this.m_iRet; } set { this.m_iRet = value; } }
        public int eSubResult { get { return this.m_eSubResult; } set { this.m_eSubResult = value; } }
        public ConditionPickStrategy stConditionPickStrategy { get { return this.m_stConditionPickStrategy; } set { this.m_stConditionPickStrategy = value; } }
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_iRet, 0);
            ss.Write(this.m_eSubResult, 1);
            ss.Write(this.m_stConditionPickStrategy, 2);
        }
        /// <summary>
        /// The two codes are read with their current values passed in. The strategy comes from
        /// Read&lt;T&gt;, which gets no existing instance, so the field takes the object returned.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_iRet = _is.Read(this.m_iRet, 0, false);
            this.m_eSubResult = _is.Read(this.m_eSubResult, 1, false);
            this.m_stConditionPickStrategy = _is.Read<ConditionPickStrategy>(2, false);
        }
        /// <summary>
        /// Prints both codes as raw integers, with no mapping to named outcomes.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_iRet,"iRet");
            _ds.Display(this.m_eSubResult,"eSubResult");
            _ds.Display(this.m_stConditionPickStrategy,"stConditionPickStrategy");
        }
    }
}
