/*
 * Carries a stock name and code, three figures held as strings and one float, encoded under tags 0
 * to 5. ReadFrom reads the same tags in the same order that WriteTo writes them, and Display
 * prints each field by its property name. Because most of the figures are text, this type does no
 * arithmetic or formatting on them.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// 简易财报分析信息
    /// </summary>
    public sealed class SimpleFinancialAnalysis:ProtocolStruct
    {
        public SimpleFinancialAnalysis()
        {
        }

        public string sStockName
        {
            get { return m_sStockName; }
            set { m_sStockName = value; }
        }

        public string sDtSecCode
        {
            get { return m_sDtSecCode; }
            set { m_sDtSecCode = value; }
        }

        /// <summary>
        /// sROE, sGrossRevenue and sNetProfit are strings, so whatever the sender puts in them
        /// passes through unchanged; only fNAPS at tag 5 is numeric.
        /// </summary>
        public string sROE
        {
            get { return m_sROE; }
            set { m_sROE = value; }
        }

        public string sGrossRevenue
        {
            get { return m_sGrossRevenue; }
            set { m_sGrossRevenue = value; }
        }

        public string sNetProfit
        {
            get { return m_sNetProfit; }
            set { m_sNetProfit = value; }
        }

        public float fNAPS
        {
            get { return m_fNAPS; }
            set { m_fNAPS = value; }
        }

        private string m_sStockName = string.Empty;
        private string m_sDtSecCode = string.Empty;
        private string m_sROE = string.Empty;
        private string m_sGrossRevenue = string.Empty;
        private string m_sNetProfit = string.Empty;
        /// <summary>
        /// This is the only numeric field, and it defaults to 0 rather than to empty like the
        /// string fields above it.
        /// </summary>
        private float m_fNAPS;

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodes = new ProtocolEncodeStream(es);
            encodes.Write(sStockName, 0);
            encodes.Write(sDtSecCode, 1);
            encodes.Write(sROE, 2);
            encodes.Write(sGrossRevenue, 3);
            encodes.Write(sNetProfit, 4);
            // The float goes last, at tag 5; moving it to another tag requires the same change in
            // ReadFrom.
            encodes.Write(fNAPS, 5);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            sStockName = _is.Read(sStockName, 0, false);
            sDtSecCode = _is.Read(sDtSecCode, 1, false);
            sROE = _is.Read(sROE, 2, false);
            sGrossRevenue = _is.Read(sGrossRevenue, 3, false);
            sNetProfit = _is.Read(sNetProfit, 4, false);
            fNAPS = _is.Read(fNAPS, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(sStockName, "sStockName");
            displayer.Display(sDtSecCode, "sDtSecCode");
            displayer.Display(sROE, "sROE");
            displayer.Display(sGrossRevenue, "sGrossRevenue");
            displayer.Display(sNetProfit, "sNetProfit");
            displayer.Display(fNAPS, "fNAPS");
        }
    }
}
