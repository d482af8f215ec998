/*
 * Login request message carrying device information, account information, a verification code, the
 * login type, third-party login data, optional face data with its file type, a source value and
 * the bUseRsa flag. WriteTo encodes the nine fields under tags 0 to 8, ReadFrom decodes them by
 * the same tags, and Display prints them by name. A field's tag must stay the same in both
 * methods.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
    /// <summary>
    /// 对应服务器的LoginReq结构
    /// </summary>
    public sealed class LoginReq : ProtocolStruct
    {
        /// <summary>
        /// Starts null, like the other struct and array fields, until it is assigned or read.
        /// </summary>
        private UserInfo m_stUserInfo;
        /// <summary>
        /// 设备信息
        /// </summary>		
        public UserInfo stUserInfo
        {
            get { return this.m_stUserInfo; }
            set { this.m_stUserInfo = value; }
        }

        private AccountInfo m_stAccountInfo;
        /// <summary>
        /// 账号信息
        /// </summary>		
        public AccountInfo stAccountInfo
        {
            get { return this.m_stAccountInfo; }
            set { this.m_stAccountInfo = value; }
        }

        private VerifyCode m_stVerifyCode;
        /// <summary>
        /// 账号验证码
        /// </summary>		
        public VerifyCode stVerifyCode
        {
            get { return this.m_stVerifyCode; }
            set { this.m_stVerifyCode = value; }
        }

        /// <summary>
        /// Stored as a plain int, so any number can be set, and it is written unchanged under tag
        /// 3.
        /// </summary>
        private int m_eLoginType;
        /// <summary>
        /// 登录类型
        /// </summary>		
        public int eLoginType
        {
            get { return this.m_eLoginType; }
            set { this.m_eLoginType = value; }
        }

        private ThirdLoginInfo m_stThirdLoginInfo;
        /// <summary>
        /// 第三方登录信息
        /// </summary>		
        public ThirdLoginInfo stThirdLoginInfo
        {
            get { return this.m_stThirdLoginInfo; }
            set { this.m_stThirdLoginInfo = value; }
        }

        /// <summary>
        /// Stays null unless set; its summary ties it to face login.
        /// </summary>
        private byte[] m_vtFaceData;
        /// <summary>
        /// 如果登录类型为人脸登录则表示人脸数据
        /// </summary>		
        public byte[] vtFaceData
        {
            get { return this.m_vtFaceData; }
            set { this.m_vtFaceData = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so an untouched request passes an empty
        /// string to the encoder under tag 6.
        /// </summary>
        private string m_sFaceImageFileType = string.Empty;
        /// <summary>
        /// 如果登录类型为人脸登录则表示人脸数据的图片类型
        /// </summary>		
        public string sFaceImageFileType
        {
            get { return this.m_sFaceImageFileType; }
            set { this.m_sFaceImageFileType = value; }
        }

        private int m_iComeFrom;
        /// <summary>
        /// 数据来源
        /// </summary>		
        public int iComeFrom
        {
            get { return this.m_iComeFrom; }
            set { this.m_iComeFrom = value; }
        }

        /// <summary>
        /// Defaults to true, so tag 8 carries true unless a caller clears it.
        /// </summary>
        private bool m_bUseRsa = true;
        /// <summary>
        /// 是否考虑随机加密诛临时密钥加密;
        /// <para>默认true, 使用rand;</para>
        /// <para>不使用false;</para>
        /// </summary>		
        public bool bUseRsa
        {
            get { return this.m_bUseRsa; }
            set { this.m_bUseRsa = value; }
        }

        /// <summary>
        /// 将本结构体对象封包到流里
        /// </summary>
        /// <param name="_os">编码流</param>	
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            // Wraps the caller's stream in a new ProtocolEncodeStream and writes through that
            // wrapper, in tag order 0 to 8.
            ProtocolEncodeStream _os_ = new ProtocolEncodeStream(_os);
            _os_.Write(this.stUserInfo, 0);
            _os_.Write(this.stAccountInfo, 1);
            _os_.Write(this.stVerifyCode, 2);
            _os_.Write(this.eLoginType, 3);
            _os_.Write(this.stThirdLoginInfo, 4);
            _os_.Write(this.vtFaceData, 5);
            _os_.Write(this.sFaceImageFileType, 6);
            _os_.Write(this.iComeFrom, 7);
            _os_.Write(this.bUseRsa, 8);
        }

        /// <summary>
        /// 从流里读到本结构体对象
        /// </summary>
        /// <param name="_is">编码流</param>	
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads each field under the same tag WriteTo used. Struct fields use the generic Read
            // with just the tag. The int, byte array, string and bool fields pass their current
            // value in, and the returned value replaces the backing field.
            this.m_stUserInfo = _is.Read<UserInfo>(0, false);
            this.m_stAccountInfo = _is.Read<AccountInfo>(1, false);
            this.m_stVerifyCode = _is.Read<VerifyCode>(2, false);
            this.m_eLoginType = _is.Read(this.eLoginType, 3, false);
            this.m_stThirdLoginInfo = _is.Read<ThirdLoginInfo>(4, false);
            this.m_vtFaceData = _is.Read(this.vtFaceData, 5, false);
            this.m_sFaceImageFileType = _is.Read(this.sFaceImageFileType, 6, false);
            this.m_iComeFrom = _is.Read(this.iComeFrom, 7, false);
            this.m_bUseRsa = _is.Read(this.bUseRsa, 8, false);
        }

        /// <summary>
        /// 把本结构体对象按json格式输出到字符串流
        /// </summary>
        /// <param name="_os">字符串流</param>
        /// <param name="_level">缩进级别</param>		
        public override void Display(StringBuilder _os, int _level)
        {
            // Prints every field in tag order under its property name, at the given indentation
            // level.
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(this.stUserInfo, "stUserInfo");
            _ds.Display(this.stAccountInfo, "stAccountInfo");
            _ds.Display(this.stVerifyCode, "stVerifyCode");
            _ds.Display(this.eLoginType, "eLoginType");
            _ds.Display(this.stThirdLoginInfo, "stThirdLoginInfo");
            _ds.Display(this.vtFaceData, "vtFaceData");
            _ds.Display(this.sFaceImageFileType, "sFaceImageFileType");
            _ds.Display(this.iComeFrom, "iComeFrom");
            _ds.Display(this.bUseRsa, "bUseRsa");
        }

    }//End Class

}
