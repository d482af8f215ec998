/*
 * Holds a query request made of a user struct, an account ticket, a security code and an account
 * id, carried under tags 0 to 3. WriteTo emits them in that order, ReadFrom reads the same tags
 * back, and Display logs them by name. The two nested structs use the generic Read, while the
 * strings use the value-passing overload.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockStratQueryReq : ProtocolStruct
    {
        /// <summary>
        /// The user struct has no initializer and starts null.
        /// </summary>
        private UserInfo _stUserInfo;
        /// <summary>
        /// Also starts null, and goes out under tag 1.
        /// </summary>
        private AccountTicket _stAccountTicket;
        /// <summary>
        ///  股票代码(证券标识)
        /// </summary>
        private string _sDtSecCode = string.Empty;
        /// <summary>
        ///  资金账户
        /// </summary>
        private string _sAccountId = string.Empty;
        public StockStratQueryReq()
        {

        }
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
        ///  股票代码(证券标识)
        /// </summary>
        public string sDtSecCode
        {
            get
            {
                return _sDtSecCode;
            }
            set
            {
                _sDtSecCode = value;
            }
        }
        /// <summary>
        ///  资金账户
        /// </summary>
        public string sAccountId
        {
            get
            {
                return _sAccountId;
            }
            set
            {
                _sAccountId = value;
            }
        }
        #region 序列化辅助函数

        /// <summary>
        /// 序列化
        /// </summary>
        /// <param name="es"></param>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            // Tags 0 to 3 here must match ReadFrom. For example, the code is tag 2 on both sides,
            // and the account id is tag 3.
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(sDtSecCode, 2);
            _os.Write(sAccountId, 3);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The generic reads replace the user and ticket structs outright. They are not merged
            // with the existing ones.
            stUserInfo = _is.Read<UserInfo>(0, false);
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            sDtSecCode = _is.Read(sDtSecCode, 2, false);
            // Passing the current string gives Read a value of the right type. The value returned
            // becomes the property.
            sAccountId = _is.Read(sAccountId, 3, false);
        }
        /// <summary>
        /// 显示序列化的结果，主要用在打印日志上面
        /// </summary>
        /// <param name="_os"></param>
        /// <param name="_level"></param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(stUserInfo, "stUserInfo");
            _ds.Display(stAccountTicket, "stAccountTicket");
            _ds.Display(sDtSecCode, "sDtSecCode");
            _ds.Display(sAccountId, "sAccountId");
        }

        #endregion
    }
}
