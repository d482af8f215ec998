/*
 * Request carrying a nested UserInfo and AccountTicket, a ticket string, an int target type and a
 * bool flag that starts true. WriteTo encodes them under tags 0 to 4 and ReadFrom decodes the same
 * tags into the same properties; Display lists all five by name, passing the nested structs
 * straight to the displayer.
 */
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportAckLoginReq : ProtocolStruct
    {
        public ReportAckLoginReq() { }
        #region 协议属性
        /// <summary>
        /// Nested struct fields start null; ReadFrom replaces them with whatever Read&lt;T&gt;
        /// returns for their tag rather than passing the current value.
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

        private string m_sTicket = string.Empty;
        public string sTicket
        {
            get { return m_sTicket; }
            set { m_sTicket = value; }
        }

        private int m_iTargetType;
        public int iTargetType
        {
            get { return m_iTargetType; }
            set { m_iTargetType = value; }
        }

        /// <summary>
        /// Starts true, so an instance that never sets it encodes true and offers true as the
        /// current value when decoding.
        /// </summary>
        private bool m_bAckLogin = true;
        public bool bAckLogin
        {
            get { return m_bAckLogin; }
            set { m_bAckLogin = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(sTicket, 2);
            _os.Write(iTargetType, 3);
            _os.Write(bAckLogin, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.sTicket = _is.Read(this.sTicket, 2, false);
            this.iTargetType = _is.Read(this.iTargetType, 3, false);
            // The bool goes through the object overload of Read and is cast back; the unboxing
            // cast fails if the result is not a boxed bool.
            this.bAckLogin = (bool)_is.Read((object)this.bAckLogin, 4, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.sTicket, "sTicket");
            _ds.Display(this.iTargetType, "iTargetType");
            _ds.Display(this.bAckLogin, "bAckLogin");
        }

        #endregion
    }
}
