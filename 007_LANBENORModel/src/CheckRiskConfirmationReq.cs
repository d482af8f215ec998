/*
 * Request to check a user's risk confirmation. The user info and login ticket go as nested values
 * under tags 0 and 1, and the product type goes as an int under tag 2. ReadFrom rebuilds the
 * nested values with Read<T> and reads the int by passing its current value.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /**
    * @brief 检查用户风险确认请求
    */

    public sealed class CheckRiskConfirmationReq : ProtocolStruct
    {
        //用户信息
        private UserInfo _stUserInfo;

        public UserInfo stUserInfo
        {
            get { return _stUserInfo; }
            set { _stUserInfo = value; }
        }

        // 用户登录票据信息
        private AccountTicket _stAccountTicket;

        public AccountTicket stAccountTicket
        {
            get { return _stAccountTicket; }
            set { _stAccountTicket = value; }
        }

        //请求产品类型 1投顾 2产品 3策略
        private int _eProductType;

        /// <summary>
        /// A plain int rather than an enum, so values outside the codes listed above pass through
        /// unchecked.
        /// </summary>
        public int eProductType
        {
            get { return _eProductType; }
            set { _eProductType = value; }
        }

        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(eProductType, 2);
        }


        /// <summary>
        /// The same tags 0 to 2 as WriteTo; all three reads pass false.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            eProductType = _is.Read(eProductType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);

            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(stAccountTicket, "stAccountTicket");
            _ds.Display(eProductType, "eProductType");
        }
    }

}
