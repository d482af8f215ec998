/*
 * Returns a result code, a message and a list of LHBCompanyWinSummary records through the protocol
 * streams, using tag 0 for the code, 1 for the message and 2 for the list. Each element of the
 * list is itself a ProtocolStruct with its own WriteTo, ReadFrom and Display.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBCompanyWinSummaryRsp : ProtocolStruct
    {
        private int retCode;
        private string retMsg = String.Empty;
        /// <summary>
        /// Starts null, and only ReadFrom or the vWinSummary setter gives it a list.
        /// </summary>
        private List<LHBCompanyWinSummary> winSummaryList;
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

        public List<LHBCompanyWinSummary> vWinSummary
        {
            get { return winSummaryList; }
            set { winSummaryList = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sRetMsg, 1);
            _os.Write<LHBCompanyWinSummary>((ICollection<LHBCompanyWinSummary>)this.vWinSummary, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
            // The existing list reference is passed to Read, and the field takes the returned
            // list.
            this.vWinSummary = _is.Read<LHBCompanyWinSummary>(this.vWinSummary, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
            _ds.Display<LHBCompanyWinSummary>(this.vWinSummary, "vWinSummary");
        }
    }
}
