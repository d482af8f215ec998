/*
 * Holds a result code, a message and a list of LHBCompanyBoardInfo entries, and moves them to and
 * from the protocol streams under tags 0, 1 and 2. WriteTo and ReadFrom handle the fields in the
 * same tag order. Display prints them in that order, labelled with their property names.
 */
using LANBENOR.Core.Protocol;
using System;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class LHBCompanyRecentBoardRsp : ProtocolStruct
    {
        private int retCode;
        private string retMsg = String.Empty;
        /// <summary>
        /// Has no initializer, so it stays null until assigned or filled by ReadFrom, unlike
        /// retMsg, which starts empty.
        /// </summary>
        private List<LHBCompanyBoardInfo> boardInfoList;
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

        public List<LHBCompanyBoardInfo> vBoardInfo
        {
            get { return boardInfoList; }
            set { boardInfoList = value; }
        }
      
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.iRetCode, 0);
            _os.Write(this.sRetMsg, 1);
            // The cast to ICollection selects the collection overload of Write for the list.
            _os.Write<LHBCompanyBoardInfo>((ICollection<LHBCompanyBoardInfo>)this.vBoardInfo, 2);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.iRetCode = _is.Read(this.iRetCode, 0, false);
            this.sRetMsg = _is.Read(this.sRetMsg, 1, false);
            this.vBoardInfo = _is.Read<LHBCompanyBoardInfo>(this.vBoardInfo, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.iRetCode, "iRetCode");
            _ds.Display(this.sRetMsg, "sRetMsg");
            _ds.Display<LHBCompanyBoardInfo>(this.vBoardInfo, "vBoardInfo");
        }
    }
}
