/*
 * Plain input model for an account change. It holds a modify type, an origin, face image type and
 * data, and nested ModifyAccountInfo, ModifyAccountTicket, StUserInfo and StVerifyCode objects.
 * Its fields follow ModifyAccountInfoReq, but its account and ticket types differ and it has no
 * third-party login field. Every field starts at 0 or null.
 */
namespace LANBENOR.Model
{
    public class ModifyAccountInfoInput
    {
        
        public ModifyAccountInfoInput()
        {
        }
        /// <summary>
        /// Plain int with no range check; it starts at 0.
        /// </summary>
        private int jrd;
        /// <summary>
        /// 要修改的类型
        /// </summary>
        public int eModifyType
        {
            get
            {
                return jrd;
            }
            set
            {
                jrd = value;
            }
        }

        private int jre;
        /// <summary>
        /// 来源
        /// </summary>
        public int iComeFrom
        {
            get
            {
                return jre;
            }
            set
            {
                jre = value;
            }
        }

        /// <summary>
        /// Null until assigned, whereas the request's matching field starts as string.Empty.
        /// </summary>
        private string jrf;
        /// <summary>
        /// 头像图片文件类型
        /// </summary>
        public string sFaceImageFileType
        {
            get
            {
                return jrf;
            }
            set
            {
                jrf = value;
            }
        }

        /// <summary>
        /// Of type ModifyAccountInfo, not the AccountInfo used by ModifyAccountInfoReq, so moving
        /// the value between the two needs a field-by-field copy.
        /// </summary>
        private ModifyAccountInfo jrg;
        /// <summary>
        /// 用户账户信息
        /// </summary>
        public ModifyAccountInfo stAccountInfo
        {
            get
            {
                return jrg;
            }
            set
            {
                jrg = value;
            }
        }

        private ModifyAccountTicket jrh;
        /// <summary>
        /// 用户账户TICKET
        /// </summary>
        public ModifyAccountTicket stAccountTicket
        {
            get
            {
                return jrh;
            }
            set
            {
                jrh = value;
            }
        }

        private StUserInfo jri;
        /// <summary>
        /// 用户账户信息
        /// </summary>
        public StUserInfo stUserInfo
        {
            get
            {
                return jri;
            }
            set
            {
                jri = value;
            }
        }

        private StVerifyCode jrj;
        /// <summary>
        /// 用户验证码
        /// </summary>
        public StVerifyCode stVerifyCode
        {
            get
            {
                return jrj;
            }
            set
            {
                jrj = value;
            }
        }

        /// <summary>
        /// Held as a string here, while ModifyAccountInfoReq.vtFaceData is a byte array. Copying it
        /// into the request needs a conversion.
        /// </summary>
        private string jrk;
        /// <summary>
        /// 头像数据
        /// </summary>
        public string vtFaceData
        {
            get
            {
                return jrk;
            }
            set
            {
                jrk = value;
            }
        }

    }
}
