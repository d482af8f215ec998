/*
 * Holds a user info struct, an account ticket, a subject type, a key type and a key string, and
 * moves them through the protocol streams under tags 0 to 4. WriteTo and ReadFrom use the same tag
 * for each field. Display labels each value with its property name in that same order.
 */
using System.Text;

using LANBENOR.Core.Protocol ;

namespace LANBENOR.Model
{
    public sealed class ClosePriviReq : ProtocolStruct
    {
        UserInfo m_stUserInfo;
        AccountTicket m_stAccountTicket;
        int m_iSubjectType;
        int m_iKeyType;
        /// <summary>
        /// Starts as an empty string, so the key holds a string before one is set or read.
        /// </summary>
        string m_csKey = string.Empty;

        public UserInfo stUserInfo
        {
            get
            {
                return m_stUserInfo;
            }
            set
            {
                m_stUserInfo = value;
            }
        }

        public AccountTicket stAccountTicket
        {
            get
            {
                return m_stAccountTicket;
            }
            set
            {
                m_stAccountTicket = value;
            }
        }

        /// <summary>
        /// iSubjectType识别treatId或者uid
        /// </summary>
        public int iSubjectType
        {
            get
            {
                return m_iSubjectType;
            }
            set
            {
                m_iSubjectType = value;
            }
        }
        /// <summary>
        /// 关闭权限的方式
        /// </summary>
        public int iKeyType
        {
            get
            {
                return m_iKeyType;
            }
            set
            {
                m_iKeyType = value;
            }
        }
        /// <summary>
        /// 关闭权限的key
        /// </summary>
        public string sKey
        {
            get
            {
                return m_csKey;
            }
            set
            {
                m_csKey = value;
            }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes go through a new ProtocolEncodeStream wrapped around the given stream. The
            // order here (user info, ticket, subject type, key type, key) fixes tags 0 to 4.
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);

            _os.Write(this.stUserInfo, 0);
            _os.Write(this.stAccountTicket, 1);
            _os.Write(this.iSubjectType, 2);
            _os.Write(this.iKeyType, 3);
            _os.Write(this.sKey, 4);
        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The two structs come back by tag only. The three plain fields pass their current
            // value with the tag, so each Read type argument must match the field's type: int for
            // tags 2 and 3, and string for tag 4.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.iSubjectType = _is.Read<int>(this.iSubjectType, 2, false);
            this.iKeyType = _is.Read<int>(this.iKeyType, 3, false);
            this.sKey = _is.Read<string>(this.sKey, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.iSubjectType, "iSubjectType");
            _ds.Display(this.iKeyType, "iKeyType");
            _ds.Display(this.sKey, "sKey");
        }
    }
}
