/*
 * Request carrying a nested UserInfo and AccountTicket, a session id string and an int target
 * type, under tags 0 to 3. Its shape matches ReportAckLoginReq up to tag 3, with a session id
 * where that struct has a ticket and no trailing bool. WriteTo, ReadFrom and Display all follow
 * the same property order.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportScanReq : ProtocolStruct
    {
        public ReportScanReq() { }
        #region 协议属性
        private UserInfo m_stUserInfo;
        public UserInfo stUserInfo
        {
            get { return m_stUserInfo; }
            set { m_stUserInfo = value; }
        }

        private AccountTicket m_stAccountTicket;
        public AccountTicket stAccountTicket
        {
            get { return m_stAccountTicket; }
            set { m_stAccountTicket = value; }
        }

        /// <summary>
        /// Starts as string.Empty, so an unset session id is written as an empty string rather than
        /// null.
        /// </summary>
        private string m_sSessionId = string.Empty;
        public string sSessionId
        {
            get { return m_sSessionId; }
            set { m_sSessionId = value; }
        }

        private int m_iTargetType;
        public int iTargetType
        {
            get { return m_iTargetType; }
            set { m_iTargetType = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(sSessionId, 2);
            _os.Write(iTargetType, 3);
        }

        /// <summary>
        /// Nested structs come from Read&lt;T&gt; by tag alone, while the string and int reads also
        /// receive their current values.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.sSessionId = _is.Read(this.sSessionId, 2, false);
            this.iTargetType = _is.Read(this.iTargetType, 3, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sSessionId, "sSessionId");
            _ds.Display(this.iTargetType, "iTargetType");
        }

        #endregion
    }
}
