/*
 * Request pairing a nested UserInfo and AccountTicket with two ints, a task type and a task point
 * count, under tags 0 to 3. WriteTo and ReadFrom use the same tag for each property, and Display
 * prints all four by name.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportFinishTaskReq : ProtocolStruct
    {
        public ReportFinishTaskReq() { }
        #region 协议属性
        /// <summary>
        /// Unlike the int fields, the nested struct properties start null and are not passed into
        /// ReadFrom's Read&lt;T&gt; calls, so decoding simply assigns the returned result for tags
        /// 0 and 1.
        /// </summary>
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

        private int m_iTaskType;
        public int iTaskType
        {
            get { return m_iTaskType; }
            set { m_iTaskType = value; }
        }

        private int m_iTaskPoints;
        public int iTaskPoints
        {
            get { return m_iTaskPoints; }
            set { m_iTaskPoints = value; }
        }

        #endregion

        #region 协议编解码接口实现
        /// <summary>
        /// The tag order here, 0 to 3, must stay identical to ReadFrom's for a round trip to
        /// restore each property.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(iTaskType, 2);
            _os.Write(iTaskPoints, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.iTaskType = _is.Read(this.iTaskType, 2, false);
            this.iTaskPoints = _is.Read(this.iTaskPoints, 3, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.iTaskType, "iTaskType");
            _ds.Display(this.iTaskPoints, "iTaskPoints");
        }

        #endregion
    }
}
