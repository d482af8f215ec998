/*
 * Request for setting up an intelligent-alert stock, carrying user info, a login ticket, an
 * account id and one StockIntelligentAlert configuration. WriteTo writes them under tags 1 to 4,
 * ReadFrom reads back the same tags, and Display prints each with its property name. The layout
 * mirrors the custom-alert request field for field and differs only in the type under tag 4, so
 * the two requests share tags 1 to 3 and their types.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    /// <summary>
    /// 添加智能预警个股设置
    /// </summary>
    public  sealed class UptUserIntelAlertCfgReq : ProtocolStruct 
    	{
        private UserInfo _stUserInfo = null;   
        private AccountTicket _stAccountTicket = null;   
        /// <summary>
        /// A long field whose encoding uses WriteUInt32 in WriteTo and ReadUInt32 in ReadFrom, both
        /// under tag 3.
        /// </summary>
        private long _iAccountId = 0L;   
        private StockIntelligentAlert _stStockIntelligentAlert = null;   
        public UptUserIntelAlertCfgReq() 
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
        /// 智能预警个股配置
        /// </summary>
        public StockIntelligentAlert stStockIntelligentAlert
        {
            get
            {
                return this._stStockIntelligentAlert;
            }
            set
            {
                this._stStockIntelligentAlert  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 1);
            _os.Write(stAccountTicket, 2);
            // Keep this call paired with ReadUInt32 on tag 3 in ReadFrom. The generic Write and
            // Read overloads used for the other fields are not used for this value.
            _os.WriteUInt32(iAccountId, 3);
            _os.Write(stStockIntelligentAlert, 4);
         }
        /// <summary>
        /// Reads tags in the order 1 to 4, the same order WriteTo writes them.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.stUserInfo = _is.Read<UserInfo>(1, false);
            this.stAccountTicket = _is.Read<AccountTicket>(2, false);
            this.iAccountId = _is.ReadUInt32(iAccountId, 3, false);
            this.stStockIntelligentAlert = _is.Read<StockIntelligentAlert>(4, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
            _ds.Display(iAccountId, "iAccountId");
            _ds.Display<StockIntelligentAlert>(stStockIntelligentAlert, "stStockIntelligentAlert");
        }
    }
}
