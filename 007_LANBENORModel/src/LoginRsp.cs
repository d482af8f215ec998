/*
 * Login response message holding the login-state ticket, a machine verification code, the account
 * record, the bound third-party accounts and the iIsRegister value. WriteTo and ReadFrom use tags
 * 0 to 4 in the same order, and Display prints each field by name.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 对应服务器的LoginRsp结构
    /// </summary>
    public sealed class LoginRsp : ProtocolStruct
    {
        private AccountTicket m_stAccountTicket;
        /// <summary>
        /// 用户验证登录态的AccountTicket
        /// </summary>		
        public AccountTicket stAccountTicket
        {
            get { return this.m_stAccountTicket; }
            set { this.m_stAccountTicket = value; }
        }

        private VerifyCode m_stMachineVerfiyCode;
        /// <summary>
        /// 当前机器验证登录码
        /// </summary>		
        public VerifyCode stMachineVerfiyCode
        {
            get { return this.m_stMachineVerfiyCode; }
            set { this.m_stMachineVerfiyCode = value; }
        }

        private AccountInfo m_stAccountInfo;
        /// <summary>
        /// 账号表记录
        /// </summary>		
        public AccountInfo stAccountInfo
        {
            get { return this.m_stAccountInfo; }
            set { this.m_stAccountInfo = value; }
        }

        /// <summary>
        /// The whole list is encoded as one field under tag 3. It starts null, and ReadFrom assigns
        /// the decoded list to it.
        /// </summary>
        private List<ThirdLoginInfo> m_vtThirdLoginInfo;
        /// <summary>
        /// 已经绑定的第三方账号信息
        /// </summary>		
        public List<ThirdLoginInfo> vtThirdLoginInfo
        {
            get { return this.m_vtThirdLoginInfo; }
            set { this.m_vtThirdLoginInfo = value; }
        }

        /// <summary>
        /// Its summary says 0 means direct third-party registration is not allowed and 1 means it
        /// is. The code here only stores and transfers the value.
        /// </summary>
        private int m_iIsRegister;
        /// <summary>
        /// 是否可以直接使用第三方直接注册0 不可以1 可以,自动创建别名和绑定手机并自动登录App客户端
        /// </summary>		
        public int iIsRegister
        {
            get { return this.m_iIsRegister; }
            set { this.m_iIsRegister = value; }
        }

        /// <summary>
        /// 将本结构体对象封包到流里
        /// </summary>
        /// <param name="_os">编码流</param>	
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            // Writes through a new ProtocolEncodeStream wrapped around the caller's stream, one
            // field per tag from 0 to 4.
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(_os);
            _os_.Write(this.stAccountTicket, 0);
            _os_.Write(this.stMachineVerfiyCode, 1);
            _os_.Write(this.stAccountInfo, 2);
            _os_.Write(this.vtThirdLoginInfo, 3);
            _os_.Write(this.iIsRegister, 4);
        }

        /// <summary>
        /// 从流里读到本结构体对象
        /// </summary>
        /// <param name="_is">编码流</param>	
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Uses the same tags as WriteTo. Struct fields use the generic Read, while the list
            // and the int pass their current value in and store the value returned.
            this.m_stAccountTicket = _is.Read<AccountTicket>(0, false);
            this.m_stMachineVerfiyCode = _is.Read<VerifyCode>(1, false);
            this.m_stAccountInfo = _is.Read<AccountInfo>(2, false);
            this.m_vtThirdLoginInfo = _is.Read(this.vtThirdLoginInfo, 3, false);
            this.m_iIsRegister = _is.Read(this.iIsRegister, 4, false);
        }

        /// <summary>
        /// 把本结构体对象按json格式输出到字符串流
        /// </summary>
        /// <param name="_os">字符串流</param>
        /// <param name="_level">缩进级别</param>		
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints the five fields in tag order under their property names, at the given
            // indentation.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.stMachineVerfiyCode, "stMachineVerfiyCode");
            _ds.Display(this.stAccountInfo, "stAccountInfo");
            _ds.Display(this.vtThirdLoginInfo, "vtThirdLoginInfo");
            _ds.Display(this.iIsRegister, "iIsRegister");
        }

    }//End Class
}
