/*
 * Holds seven strings (stock code, stock name, strategy id, date, recommended operation, title and
 * message) and moves them through the protocol streams under tags 0 to 6. Every field starts as an
 * empty string. WriteTo, ReadFrom and Display go through the fields in the same order, so a new
 * field would need tag 7 in all three methods.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{ 
    public sealed class CloudStrategyTip : ProtocolStruct
    {
        /// <summary>
        /// The field initializers do all the setup, and this empty constructor adds nothing to
        /// them.
        /// </summary>
        public CloudStrategyTip()
        {
        }

        public string sStockCode
        {
            get { return m_sStockCode; }
            set { m_sStockCode = value; }
        }

        public string sStockName
        {
            get { return m_sStockName; }
            set { m_sStockName = value; }
        }

        public string sStrategyId
        {
            get { return m_sStrategyId; }
            set { m_sStrategyId = value; }
        }

        /// <summary>
        /// The date is held as a plain string, so nothing here parses or checks it. It is written
        /// and read as-is under tag 3.
        /// </summary>
        public string sDate
        {
            get { return m_sDate; }
            set { m_sDate = value; }
        }

        public string sRecommandOp
        {
            get { return m_sRecommandOp; }
            set { m_sRecommandOp = value; }
        }

        public string sTitle
        {
            get { return m_sTitle; }
            set { m_sTitle = value; }
        }

        public string sMsg
        {
            get { return m_sMsg; }
            set { m_sMsg = value; }
        }

        // Methods
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream encodeStream = new ProtocolEncodeStream(es);
            encodeStream.Write(this.sStockCode, 0);
            encodeStream.Write(this.sStockName, 1);
            encodeStream.Write(this.sStrategyId, 2);
            encodeStream.Write(this.sDate, 3);
            encodeStream.Write(this.sRecommandOp, 4);
            encodeStream.Write(this.sTitle, 5);
            encodeStream.Write(this.sMsg, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Each read passes the field's current value along with its tag. On a fresh instance
            // that value is the initializer's empty string.
            this.sStockCode = _is.Read<string>(this.sStockCode, 0, false);
            this.sStockName = _is.Read<string>(this.sStockName, 1, false);
            this.sStrategyId = _is.Read<string>(this.sStrategyId, 2, false);
            this.sDate = _is.Read<string>(this.sDate, 3, false);
            this.sRecommandOp = _is.Read<string>(this.sRecommandOp, 4, false);
            this.sTitle = _is.Read<string>(this.sTitle, 5, false);
            this.sMsg = _is.Read<string>(this.sMsg, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            // Labels repeat the property names, so the output lines up with the names callers use.
            ProtocolDisplayer displayer = new ProtocolDisplayer(_os, _level);
            displayer.Display(this.sStockCode, "sStockCode");
            displayer.Display(this.sStockName, "sStockName");
            displayer.Display(this.sStrategyId, "sStrategyId");
            displayer.Display(this.sDate, "sDate");
            displayer.Display(this.sRecommandOp, "sRecommandOp");
            displayer.Display(this.sTitle, "sTitle");
            displayer.Display(this.sMsg, "sMsg");
        }

        // Fields
        string m_sStockCode = string.Empty;
        string m_sStockName = string.Empty;
        string m_sStrategyId = string.Empty;
        string m_sDate = string.Empty;
        string m_sRecommandOp = string.Empty;
        string m_sTitle = string.Empty;
        string m_sMsg = string.Empty;
    }

}
