/*
 * Request combining a nested UserInfo and AccountTicket, a string-to-string dictionary of pay
 * results and an int pay type, under tags 0 to 3. WriteTo encodes them in that order, ReadFrom
 * decodes the same tags into the same properties, and Display prints each one, including the
 * dictionary, by name.
 */
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ReportPayResultReq : ProtocolStruct
    {
        public ReportPayResultReq() { }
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
        /// The dictionary starts null, since no initializer creates it; ReadFrom passes the current
        /// reference to the generic Read&lt;string, string&gt; and assigns whatever it returns.
        /// </summary>
        private Dictionary<string, string> m_mPayResult;
        public Dictionary<string, string> mPayResult
        {
            get { return m_mPayResult; }
            set { m_mPayResult = value; }
        }

        private int m_iPayType;
        public int iPayType
        {
            get { return m_iPayType; }
            set { m_iPayType = value; }
        }

        #endregion

        #region 协议编解码接口实现
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            // The explicit type arguments select the two-type-parameter generic Write for tag 2.
            _os.Write<string, string>(mPayResult, 2);
            _os.Write(iPayType, 3);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.mPayResult = _is.Read<string, string>(this.mPayResult, 2, false);
            this.iPayType = _is.Read(this.iPayType, 3, false);
        }


        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.mPayResult, "mPayResult");
            _ds.Display(this.iPayType, "iPayType");
        }

        #endregion
    }
}
