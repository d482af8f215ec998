/*
 * Account modification request for the tagged protocol. Under tags 0 to 8 it carries user info,
 * modify type, account info, ticket, verification code, third-party login, face image type, face
 * image bytes and origin. WriteTo and ReadFrom use the same tag for each field. ReadFrom reads the
 * ticket at tag 3 with the required flag set to true and every other field with false. The nested
 * struct fields use the generic Read<T>(tag, required) overload, while the int, string and byte
 * array fields pass their current value.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class ModifyAccountInfoReq : ProtocolStruct
    {
        
        public ModifyAccountInfoReq()
        {
        }
        /// <summary>
        /// The object fields of this request have no initializer and stay null until set or
        /// decoded.
        /// </summary>
        private UserInfo jrl;
        /// <summary>
        /// 用户账户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            get
            {
                return jrl;
            }
            set
            {
                jrl = value;
            }
        }

        private int jrm;
        /// <summary>
        /// 要修改的类型
        /// </summary>
        public int eModifyType
        {
            get
            {
                return jrm;
            }
            set
            {
                jrm = value;
            }
        }

        private AccountInfo jrn;
        /// <summary>
        /// 用户账户信息
        /// </summary>
        public AccountInfo stAccountInfo
        {
            get
            {
                return jrn;
            }
            set
            {
                jrn = value;
            }
        }

        private AccountTicket jro;
        /// <summary>
        /// 用户账户TICKET
        /// </summary>
        public AccountTicket stAccountTicket
        {
            get
            {
                return jro;
            }
            set
            {
                jro = value;
            }
        }

        private VerifyCode jrp;
        /// <summary>
        /// 用户验证码
        /// </summary>
        public VerifyCode stVerifyCode
        {
            get
            {
                return jrp;
            }
            set
            {
                jrp = value;
            }
        }

        private ThirdLoginInfo jrq;
        /// <summary>
        /// 第三方登陆
        /// </summary>
        public ThirdLoginInfo stThirdLoginInfo
        {
            get
            {
                return jrq;
            }
            set
            {
                jrq = value;
            }
        }

        /// <summary>
        /// Starts as string.Empty while vtFaceData starts null, so a new request has a face type
        /// string but no image bytes.
        /// </summary>
        private string jrr = string.Empty;
        /// <summary>
        /// 头像图片文件类型
        /// </summary>
        public string sFaceImageFileType
        {
            get
            {
                return jrr;
            }
            set
            {
                jrr = value;
            }
        }

        /// <summary>
        /// Raw image bytes sent at tag 7; they are null until assigned.
        /// </summary>
        private byte[] jrs;
        /// <summary>
        /// 头像数据
        /// </summary>
        public byte[] vtFaceData
        {
            get
            {
                return jrs;
            }
            set
            {
                jrs = value;
            }
        }

        /// <summary>
        /// Plain int sent at tag 8. It is 0 if never set, and no range check is made.
        /// </summary>
        private int jrt;
        /// <summary>
        /// 来源   用户设置        1       务必保存详细备注        2.绑定邮箱是 1
        /// </summary>
        public int iComeFrom
        {
            get
            {
                return jrt;
            }
            set
            {
                jrt = value;
            }
        }

        /// <summary>
        /// 编码,jce编码方法
        /// </summary>
        /// <param name="es">jce编码输出流</param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            // Writes tags 0 to 8 in declaration order. Null object fields are handed to Write as
            // they stand.
            ProtocolEncodeStream writeTo = new ProtocolEncodeStream(es);
            writeTo.Write(stUserInfo, 0);
            writeTo.Write(eModifyType, 1);
            writeTo.Write(stAccountInfo, 2);
            writeTo.Write(stAccountTicket, 3);
            writeTo.Write(stVerifyCode, 4);
            writeTo.Write(stThirdLoginInfo, 5);
            writeTo.Write(sFaceImageFileType, 6);
            writeTo.Write(vtFaceData, 7);
            writeTo.Write(iComeFrom, 8);
        }

        /// <summary>
        /// 解码,jce解码方法
        /// </summary>
        /// <param name="_is">jce解码输入流</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Only the ticket at tag 3 is read with required set to true. Every other tag passes
            // false.
            stUserInfo = _is.Read<UserInfo>(0, false);
            eModifyType = _is.Read(eModifyType, 1, false);
            stAccountInfo = _is.Read<AccountInfo>(2, false);
            stAccountTicket = _is.Read<AccountTicket>(3, true);
            stVerifyCode = _is.Read<VerifyCode>(4, false);
            stThirdLoginInfo = _is.Read<ThirdLoginInfo>(5, false);
            sFaceImageFileType = _is.Read(sFaceImageFileType, 6, false);
            vtFaceData = _is.Read(vtFaceData, 7, false);
            iComeFrom = _is.Read(iComeFrom, 8, false);
        }

        /// <summary>
        /// 一键打印方法，print corresponded java bean
        /// </summary>
        /// <param name="_os">输出流</param>
        public override void Display(StringBuilder _os, int _level)
        {
            // The keys for the ticket and the account info here are the same keys
            // ModifyAccountInfoRsp.Display uses for its matching fields.
            ProtocolDisplayer displayName = new ProtocolDisplayer(_os, _level);
            displayName.Display(stUserInfo, l.ej(1628065617));
            displayName.Display(eModifyType, l.ej(1628106842));
            displayName.Display(stAccountInfo, l.ej(1628054677));
            displayName.Display(stAccountTicket, l.ej(1628065329));
            displayName.Display(stVerifyCode, l.ej(1628054657));
            displayName.Display(stThirdLoginInfo, l.ej(1628054294));
            displayName.Display(sFaceImageFileType, l.ej(1628103879));
            displayName.Display(vtFaceData, l.ej(1628053692));
            displayName.Display(iComeFrom, l.ej(1628061767));
        }
    }
}
