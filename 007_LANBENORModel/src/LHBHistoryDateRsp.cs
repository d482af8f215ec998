/*
 * Returns a list of date strings with a result code and message through the protocol streams.
 * Unlike the other responses here, the list takes tag 0 and the code and message move to tags 1
 * and 2. Code that expects the result code at tag 0 would misread this type.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBHistoryDateRsp : ProtocolStruct
    {
        /// <summary>
        /// Dates are plain strings in a list that stays null until set or read.
        /// </summary>
        private List<string> dateList;
        private int retCode;
        private string retMsg = String.Empty;
        public List<string> vDate
        {
            get { return dateList; }
            set { dateList = value; }
        }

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
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // The ICollection<string> cast picks the collection overload of Write for the date
            // list.
            _os.Write<string>((ICollection<string>)this.vDate, 0);
            _os.Write(this.iRetCode, 1);
            _os.Write(this.sRetMsg, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.vDate = _is.Read<string>(this.vDate, 0, false);
            this.iRetCode = _is.Read(this.iRetCode, 1, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string>(this.vDate, "vDate");
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
        }
    }
}
