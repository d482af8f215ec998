/*
 * Request that bundles user info, a login ticket, an account id and one custom-alert stock
 * configuration. WriteTo encodes the four values under tags 1 to 4, and ReadFrom decodes the same
 * tags in the same order. Display writes them to a text dump with their property names. Tag
 * numbering starts at 1 here, not 0, so any peer reading this message must use the same numbers.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    /// <summary>
    /// 添加自动预警个股设置请求
    /// </summary>
    public  sealed class UptUserCustomAlertCfgReq : ProtocolStruct 
    	{
        private UserInfo _stUserInfo = null;   
        private AccountTicket _stAccountTicket = null;   
        /// <summary>
        /// Declared as long, but it is carried through the UInt32 write and read calls in WriteTo
        /// and ReadFrom.
        /// </summary>
        private long _iAccountId = 0L;   
        private StockCustomAlert _stStockCustomAlert = null;   
        public UptUserCustomAlertCfgReq() 
        {
        }
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            get
            {
                return this._stUserInfo;
            }
            set
            {
                this._stUserInfo  = value;
            }
        }
        /// <summary>
        /// 登录态票据
        /// </summary>
        public AccountTicket stAccountTicket
        {
            get
            {
                return this._stAccountTicket;
            }
            set
            {
                this._stAccountTicket  = value;
            }
        }
        /// <summary>
        /// 客户的AccountId
        /// </summary>
        public long iAccountId
        {
            get
            {
                return this._iAccountId;
            }
            set
            {
                this._iAccountId  = value;
            }
        }
        /// <summary>
        /// 自动预警个股配置
        /// </summary>
        public StockCustomAlert stStockCustomAlert
        {
            get
            {
                return this._stStockCustomAlert;
            }
            set
            {
                this._stStockCustomAlert  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 1);
            _os.Write(stAccountTicket, 2);
            // The account id goes through WriteUInt32 rather than the generic Write, and ReadFrom
            // pairs it with ReadUInt32 on tag 3. Changing only one side breaks the match.
            _os.WriteUInt32(iAccountId, 3);
            _os.Write(stStockCustomAlert, 4);
         }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Nested structs are read by type and tag only, while the scalar read on tag 3 also
            // receives the current property value.
            this.stUserInfo = _is.Read<UserInfo>(1, false);
            this.stAccountTicket = _is.Read<AccountTicket>(2, false);
            this.iAccountId = _is.ReadUInt32(iAccountId, 3, false);
            this.stStockCustomAlert = _is.Read<StockCustomAlert>(4, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
            _ds.Display(iAccountId, "iAccountId");
            _ds.Display<StockCustomAlert>(stStockCustomAlert, "stStockCustomAlert");
        }
    }
}
