/*
 * Holds a request made of a user struct, an account ticket, a list of code and strategy-id pairs,
 * and an account id, carried under tags 0 to 3. WriteTo emits them in tag order, ReadFrom reads
 * the same tags back, and Display logs them by name. Each list element encodes itself through
 * StockStrateBookItem.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
    public sealed class StockStrateDebookReq : ProtocolStruct
    {
        private UserInfo _stUserInfo;
        private AccountTicket _stAccountTicket;
        /// <summary>
        /// The list has no initializer and is null until a caller fills it.
        /// </summary>
        private List<StockStrateBookItem> _vBookInfo;
        /// <summary>
        ///  资产账号
        /// </summary>
        private string _sAccountId = string.Empty;
        public StockStrateDebookReq()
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
        public List<StockStrateBookItem> vBookInfo
        {
            get
            {
                return _vBookInfo;
            }
            set
            {
                _vBookInfo = value;
            }
        }
        /// <summary>
        ///  资产账号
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
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            // The whole list is written under tag 2, with its elements encoded through their own
            // WriteTo.
            _os.Write(vBookInfo, 2);
            _os.Write(sAccountId, 3);
        }
        /// <summary>
        /// 反序列化
        /// </summary>
        /// <param name="_is"></param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            stUserInfo = _is.Read<UserInfo>(0, false);
            // The nested structs use the generic Read, so the results replace the fields rather
            // than updating them.
            stAccountTicket = _is.Read<AccountTicket>(1, false);
            // The current list, which may be null, is passed in, and the decoded list replaces it.
            vBookInfo = _is.Read(vBookInfo, 2, false);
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
            _ds.Display(vBookInfo, "vBookInfo");
            _ds.Display(sAccountId, "sAccountId");
        }

        #endregion
    }
}
