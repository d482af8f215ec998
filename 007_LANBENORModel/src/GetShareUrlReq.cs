/*
 * Request message with the caller's user data, a login ticket and an unlock type, converted to and
 * from a tagged protocol stream. WriteTo emits the three properties under tags 0, 1 and 2,
 * ReadFrom fills the same properties back from those tags, and Display renders them by property
 * name into a StringBuilder. A tag must name the same property in both methods, or a decoded value
 * lands in the wrong field.
 */
using System.Text;
using LANBENOR.Core.Protocol;


namespace LANBENOR.Model
{
    public sealed class GetShareUrlReq : ProtocolStruct
    {

        public GetShareUrlReq()
        {
        }

        /// <summary>
        /// 个人数据
        /// </summary>
        private UserInfo _stUserInfo = null;
        public UserInfo stUserInfo
        {
            get
            {
                return _stUserInfo;
            }
            set
            {
                _stUserInfo = value;
            }
        }
        /// <summary>
        /// 访问登录ticket信息
        /// </summary>
        private AccountTicket _stAccountTicket = null;
        public AccountTicket stAccountTicket
        {
            get
            {
                return _stAccountTicket;
            }
            set
            {
                _stAccountTicket = value;
            }
        }
        /// <summary>
        /// 类型 0全解锁 1部分解锁
        /// </summary>
        private int _iType = 0; 
        public int iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }

        #region Serializer
        /// <summary>
        /// Writes in ascending tag order through a new ProtocolEncodeStream built around es; both
        /// object fields are null until a caller assigns them.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(iType, 2);

        }

        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Object fields use the generic Read with only a tag, while iType passes its current
            // value so its int type picks the overload.
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            iType = _is.Read(iType, 2, false);

        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display<UserInfo>(this.stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(this.stAccountTicket, "stAccountTicket");
            _ds.Display(this.iType, "iType");

        }

        #endregion
    }
}
