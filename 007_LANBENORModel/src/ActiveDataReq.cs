/*
 * Builds a paged query from the caller's UserInfo and AccountTicket, an app id, a start and end
 * time, a start position and a wanted count, encoded under tags 0 to 6. WriteTo, ReadFrom and
 * Display walk the seven fields in the same order, so a tag changed in one of them must change in
 * the others to keep fields paired. The nested structs start null, the ints start at zero and the
 * app id starts as an empty string.
 */
using System;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ActiveDataReq : ProtocolStruct
    {
        private UserInfo userInfo = null;
        private AccountTicket accountTicket = null;
        private string appId = String.Empty;
        /// <summary>
        /// The times are raw ints, and no ordering or range between start and end is enforced here.
        /// </summary>
        private int startTime = 0;
        private int endTime = 0;
        /// <summary>
        /// The start position and wanted count are also unchecked ints, so zero or negative values
        /// reach the stream as given.
        /// </summary>
        private int startPos = 0;
        private int wantNum = 0;

        public ActiveDataReq()
        {
        }

        public UserInfo stUserInfo
        {
            get { return this.userInfo; }
            set { this.userInfo = value; }
        }
        public AccountTicket stAccountTicket
        {
            get { return this.accountTicket; }
            set { this.accountTicket = value; }
        }
        public string sAppId
        {
            get { return this.appId; }
            set { this.appId = value; }
        }
        public int iStartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }
        public int iEndTime
        {
            get { return this.endTime; }
            set { this.endTime = value; }
        }
        public int iStartPos
        {
            get { return this.startPos; }
            set { this.startPos = value; }
        }
        public int iWantNum
        {
            get { return this.wantNum; }
            set { this.wantNum = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(this.stUserInfo, 0);
            _os.Write(this.stAccountTicket, 1);
            _os.Write(this.sAppId, 2);
            _os.Write(this.iStartTime, 3);
            _os.Write(this.iEndTime, 4);
            _os.Write(this.iStartPos, 5);
            _os.Write(this.iWantNum, 6);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The nested structs are created by the generic Read from their tags alone, and the
            // scalar reads after them pass in the current values.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.sAppId = _is.Read(this.sAppId, 2, false);
            this.iStartTime = _is.Read(this.iStartTime, 3, false);
            this.iEndTime = _is.Read(this.iEndTime, 4, false);
            this.iStartPos = _is.Read(this.iStartPos, 5, false);
            this.iWantNum = _is.Read(this.iWantNum, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sAppId, "sAppId");
            _ds.Display(this.iStartTime, "iStartTime");
            _ds.Display(this.iEndTime, "iEndTime");
            _ds.Display(this.iStartPos, "iStartPos");
            _ds.Display(this.iWantNum, "iWantNum");
        }
    }

}
