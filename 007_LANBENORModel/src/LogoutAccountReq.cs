/*
 * Logout request message holding login-state information and account information. WriteTo encodes
 * them under tags 0 and 1, ReadFrom decodes the same two tags into the backing fields, and Display
 * prints both by name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 会话登出请求
    /// 对应服务器的LogoutAccountReq结构
    /// </summary>
    public sealed class LogoutAccountReq : ProtocolStruct
    {
        private UserInfo m_stUserInfo;
        /// <summary>
        /// 用户登录态信息
        /// </summary>		
        public UserInfo stUserInfo
        {
            get { return this.m_stUserInfo; }
            set { this.m_stUserInfo = value; }
        }

        private AccountInfo m_stAccountInfo;
        /// <summary>
        /// 账号相关信息
        /// </summary>		
        public AccountInfo stAccountInfo
        {
            get { return this.m_stAccountInfo; }
            set { this.m_stAccountInfo = value; }
        }

        /// <summary>
        /// 将本结构体对象封包到流里
        /// </summary>
        /// <param name="_os">编码流</param>	
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            // Writes through a new ProtocolEncodeStream wrapped around the caller's stream: tag 0
            // is the user information and tag 1 the account information.
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(_os);
            _os_.Write(this.stUserInfo, 0);
            _os_.Write(this.stAccountInfo, 1);
        }

        /// <summary>
        /// 从流里读到本结构体对象
        /// </summary>
        /// <param name="_is">编码流</param>	
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Both fields are struct types, so each is read with the generic Read and only its
            // tag, and the result replaces the backing field.
            this.m_stUserInfo = _is.Read<UserInfo>(0, false);
            this.m_stAccountInfo = _is.Read<AccountInfo>(1, false);
        }

        /// <summary>
        /// 把本结构体对象按json格式输出到字符串流
        /// </summary>
        /// <param name="_os">字符串流</param>
        /// <param name="_level">缩进级别</param>		
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountInfo, "stAccountInfo");
        }

    }//End Class

}
