/*
 * Holds the user account fields used when modifying account info. These are ints for user type,
 * account id, gender, role, years of trading and a timestamp, a reserved-field object, and strings
 * for location, contact, profile, identity and password data. It has no encode or decode methods;
 * ModifyAccountInfoInput holds one in its stAccountInfo property. No backing field has an
 * initializer, so ints start at 0 and every string and the reserved-field object start null. The
 * protocol structs here are different: their strings start as string.Empty. Code reading these
 * strings must allow for null.
 */
namespace LANBENOR.Model
{
    public class ModifyAccountInfo
    {
        
        public ModifyAccountInfo()
        {
        }
        /// <summary>
        /// A plain int rather than an enum type, so any value is accepted and stored as given.
        /// </summary>
        private int jpz;
        /// <summary>
        /// 用户类型
        /// </summary>
        public int eUserType
        {
            get
            {
                return jpz;
            }
            set
            {
                jpz = value;
            }
        }

        /// <summary>
        /// 0 until assigned; nothing here tells an unset id from a real id of 0.
        /// </summary>
        private int jqa;
        /// <summary>
        /// 用户账户ID
        /// </summary>
        public int iAccountId
        {
            get
            {
                return jqa;
            }
            set
            {
                jqa = value;
            }
        }

        /// <summary>
        /// Plain int with no range check, stored as given.
        /// </summary>
        private int jqb;
        /// <summary>
        /// 用户性别
        /// </summary>
        public int iGender
        {
            get
            {
                return jqb;
            }
            set
            {
                jqb = value;
            }
        }

        /// <summary>
        /// Plain int with no range check, stored as given.
        /// </summary>
        private int jqc;
        /// <summary>
        /// 用户角色
        /// </summary>
        public int iRoleType
        {
            get
            {
                return jqc;
            }
            set
            {
                jqc = value;
            }
        }

        /// <summary>
        /// Plain int. It starts at 0, so an unset value reads the same as zero years.
        /// </summary>
        private int jqd;
        /// <summary>
        /// 炒股年限
        /// </summary>
        public int iSharesAge
        {
            get
            {
                return jqd;
            }
            set
            {
                jqd = value;
            }
        }

        /// <summary>
        /// Declared as a 32-bit int, so it holds values only up to int.MaxValue (2,147,483,647).
        /// </summary>
        private int jqe;
        /// <summary>
        /// 时间戳
        /// </summary>
        public int lGenTimeStamp
        {
            get
            {
                return jqe;
            }
            set
            {
                jqe = value;
            }
        }

        /// <summary>
        /// Null until assigned, so members reached through mReservedField need a null check.
        /// </summary>
        private MReservedField jqf;
        /// <summary>
        /// 保留字段
        /// </summary>
        public MReservedField mReservedField
        {
            get
            {
                return jqf;
            }
            set
            {
                jqf = value;
            }
        }

        /// <summary>
        /// sAddress, sCity and sProvince are independent strings. Nothing here keeps them
        /// consistent with one another.
        /// </summary>
        private string jqg;
        /// <summary>
        /// 地址
        /// </summary>
        public string sAddress
        {
            get
            {
                return jqg;
            }
            set
            {
                jqg = value;
            }
        }

        private string jqh;
        /// <summary>
        /// 用户所在市
        /// </summary>
        public string sCity
        {
            get
            {
                return jqh;
            }
            set
            {
                jqh = value;
            }
        }

        /// <summary>
        /// Stored exactly as assigned; no format check is made.
        /// </summary>
        private string jqi;
        /// <summary>
        /// 邮箱
        /// </summary>
        public string sEmail
        {
            get
            {
                return jqi;
            }
            set
            {
                jqi = value;
            }
        }

        private string jqj;
        /// <summary>
        /// 头像URL
        /// </summary>
        public string sFaceUrl
        {
            get
            {
                return jqj;
            }
            set
            {
                jqj = value;
            }
        }

        /// <summary>
        /// Per its summary this holds an MD5 value. The class computes nothing and keeps whatever
        /// string is assigned.
        /// </summary>
        private string jqk;
        /// <summary>
        /// 用户email手机号MD5
        /// </summary>
        public string sNFToken
        {
            get
            {
                return jqk;
            }
            set
            {
                jqk = value;
            }
        }

        /// <summary>
        /// A separate field from sXcxPhoneNum; setting one does not change the other.
        /// </summary>
        private string jql;
        /// <summary>
        /// 手机号
        /// </summary>
        public string sPhoneNum
        {
            get
            {
                return jql;
            }
            set
            {
                jql = value;
            }
        }

        private string jqm;
        /// <summary>
        /// 个人简介
        /// </summary>
        public string sProfile
        {
            get
            {
                return jqm;
            }
            set
            {
                jqm = value;
            }
        }

        private string jqn;
        /// <summary>
        /// 用户所在省份
        /// </summary>
        public string sProvince
        {
            get
            {
                return jqn;
            }
            set
            {
                jqn = value;
            }
        }

        private string jqo;
        /// <summary>
        /// 账户来源
        /// </summary>
        public string sSource
        {
            get
            {
                return jqo;
            }
            set
            {
                jqo = value;
            }
        }

        private string jqp;
        /// <summary>
        /// 状态
        /// </summary>
        public string sState
        {
            get
            {
                return jqp;
            }
            set
            {
                jqp = value;
            }
        }

        /// <summary>
        /// Stored exactly as assigned; no format or length check is made here.
        /// </summary>
        private string jqq;
        /// <summary>
        /// 身份证号
        /// </summary>
        public string sUserIDNumber
        {
            get
            {
                return jqq;
            }
            set
            {
                jqq = value;
            }
        }

        private string jqr;
        /// <summary>
        /// 昵称
        /// </summary>
        public string sUserName
        {
            get
            {
                return jqr;
            }
            set
            {
                jqr = value;
            }
        }

        private string jqs;
        /// <summary>
        /// 用户卡号
        /// </summary>
        public string sUserNumber
        {
            get
            {
                return jqs;
            }
            set
            {
                jqs = value;
            }
        }

        private string jqt;
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string sUserRealName
        {
            get
            {
                return jqt;
            }
            set
            {
                jqt = value;
            }
        }

        private string jqu;
        /// <summary>
        /// 认证信息
        /// </summary>
        public string sVerifyDesc
        {
            get
            {
                return jqu;
            }
            set
            {
                jqu = value;
            }
        }

        private string jqv;
        /// <summary>
        /// 小程序手机号
        /// </summary>
        public string sXcxPhoneNum
        {
            get
            {
                return jqv;
            }
            set
            {
                jqv = value;
            }
        }

        /// <summary>
        /// Unlike its neighbours it has no type prefix in its name, but it is an ordinary string
        /// field that starts null.
        /// </summary>
        private string jqw;
        /// <summary>
        /// 用户工号
        /// </summary>
        public string userSno
        {
            get
            {
                return jqw;
            }
            set
            {
                jqw = value;
            }
        }

        /// <summary>
        /// The three password fields below hold caller-supplied encrypted text as strings. This
        /// class does no hashing and does not compare vtDupliPassword with vtPassword.
        /// </summary>
        private string jqx;
        /// <summary>
        /// 密码重复输入加密字段
        /// </summary>
        public string vtDupliPassword
        {
            get
            {
                return jqx;
            }
            set
            {
                jqx = value;
            }
        }

        /// <summary>
        /// Per its summary this is the encrypted old password used for verification. It is null
        /// until a caller sets it.
        /// </summary>
        private string jqy;
        /// <summary>
        /// 如果修改账户信息要验证密码加密字段
        /// </summary>
        public string vtOldPassword
        {
            get
            {
                return jqy;
            }
            set
            {
                jqy = value;
            }
        }

        /// <summary>
        /// Null until set, like the other password fields; the class never reads or transforms it.
        /// </summary>
        private string jqz;
        /// <summary>
        /// 新密码各种加密字段
        /// </summary>
        public string vtPassword
        {
            get
            {
                return jqz;
            }
            set
            {
                jqz = value;
            }
        }

    }
}
