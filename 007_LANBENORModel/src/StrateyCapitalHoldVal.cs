/*
 * Holds a date string and a double ratio as one protocol struct, encoded under tags 1 and 2 in
 * that order for writing, reading and display.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StrateyCapitalHoldVal : ProtocolStruct
    {
        private string m_sDate = string.Empty;
        private double m_dRatio;

        public StrateyCapitalHoldVal()
        {
        }

        public string sDate { get { return this.m_sDate; } set { this.m_sDate = value; } }
        public double dRatio { get { return this.m_dRatio; } set { this.m_dRatio = value; } }
        /// <summary>
        /// Tag numbering here starts at 1, not 0 as in the neighbouring structs. ReadFrom uses the
        /// same 1 and 2, and anything decoding these bytes must use them too.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream ss = new ProtocolEncodeStream(es);
            ss.Write(this.m_sDate, 1);
            ss.Write(this.m_dRatio, 2);
        }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.m_sDate = _is.Read(this.m_sDate, 1, false);
            this.m_dRatio = _is.Read(this.m_dRatio, 2, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.m_sDate,"sDate");
            _ds.Display(this.m_dRatio,"dRatio");
        }
    }
}
