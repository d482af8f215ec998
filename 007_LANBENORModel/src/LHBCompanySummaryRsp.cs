/*
 * Wraps a result code, a message and one nested LHBCompanySummary for the protocol streams. The
 * tags run code 0, message 1, summary 2, which differs from the order the fields are declared in.
 * The tags, not the declaration order, fix the encoded layout.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBCompanySummaryRsp : ProtocolStruct
    {
        private int retCode;
        private LHBCompanySummary summary;
        private string retMsg = String.Empty;
        public int iRetCode
        {
            get { return retCode; }
            set { retCode = value; }
        }

        public string sRetMsg
        {
            get { return retMsg; }
            set { retMsg = value; }
        }

        public LHBCompanySummary stSummary
        {
            get { return summary; }
            set { summary = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sRetMsg, 1);
            // The ProtocolStruct cast makes Write take the nested-struct overload for the summary.
            _os.Write((ProtocolStruct)this.stSummary, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
            // No current value is passed for the nested struct, so the field simply takes what
            // Read<LHBCompanySummary> returns for tag 2.
            this.stSummary = _is.Read<LHBCompanySummary>(2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
            _ds.Display<LHBCompanySummary>(this.stSummary, "stSummary");
        }
    }
}
