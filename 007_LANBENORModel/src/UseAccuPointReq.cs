/*
 * Request that spends or grants accumulated points for a user. It carries user info, a login
 * ticket, a use type, a spend amount, a gain amount and a timestamp, written under tags 0 to 5 and
 * read back from the same tags in the same order. Display prints all six values with their
 * property names. Both amount fields are encoded in every message, whatever the use type is.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    /// <summary>
    /// 使用（或给予）累计积分请求
    /// </summary>
    public  sealed class UseAccuPointReq : ProtocolStruct 
    	{
        private UserInfo _stUserInfo = null;   
        private AccountTicket _stAccountTicket = null;   
        /// <summary>
        /// Defaults to 0, which is neither listed type, so a request built without setting it
        /// carries no deduct or gain type.
        /// </summary>
        private int _iUseType = 0;   
        /// <summary>
        /// Separate from iGetPointNum. For a deduction of 30 points, iUsePointNum would be 30 and
        /// iGetPointNum stays at its default 0, yet both are still written.
        /// </summary>
        private int _iUsePointNum = 0;   
        private int _iGetPointNum = 0;   
        /// <summary>
        /// Only copied to and from tag 5 here, and nothing in this class sets it automatically.
        /// </summary>
        private long _lTimeStamp = 0L;   
        public UseAccuPointReq() 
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
        /// 1:扣减，2:获得（活动）
        /// </summary>
        public int iUseType
        {
            get
            {
                return this._iUseType;
            }
            set
            {
                this._iUseType  = value;
            }
        }
        /// <summary>
        /// 扣减积分额度
        /// </summary>
        public int iUsePointNum
        {
            get
            {
                return this._iUsePointNum;
            }
            set
            {
                this._iUsePointNum  = value;
            }
        }
        /// <summary>
        /// 增加的积分额度
        /// </summary>
        public int iGetPointNum
        {
            get
            {
                return this._iGetPointNum;
            }
            set
            {
                this._iGetPointNum  = value;
            }
        }
        /// <summary>
        /// 时间戳
        /// </summary>
        public long lTimeStamp
        {
            get
            {
                return this._lTimeStamp;
            }
            set
            {
                this._lTimeStamp  = value;
            }
        }
   
        /// <summary>
        /// Writes every field whatever iUseType holds, in tag order 0 to 5.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(stUserInfo, 0);
            _os.Write(stAccountTicket, 1);
            _os.Write(iUseType, 2);
            _os.Write(iUsePointNum, 3);
            _os.Write(iGetPointNum, 4);
            _os.Write(lTimeStamp, 5);
         }
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // The two nested structs are read by type and tag, while the four scalars also receive
            // their current values.
            this.stUserInfo = _is.Read<UserInfo>(0, false);
            this.stAccountTicket = _is.Read<AccountTicket>(1, false);
            this.iUseType = _is.Read(iUseType, 2, false);
            this.iUsePointNum = _is.Read(iUsePointNum, 3, false);
            this.iGetPointNum = _is.Read(iGetPointNum, 4, false);
            this.lTimeStamp = _is.Read(lTimeStamp, 5, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<UserInfo>(stUserInfo, "stUserInfo");
            _ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
            _ds.Display(iUseType, "iUseType");
            _ds.Display(iUsePointNum, "iUsePointNum");
            _ds.Display(iGetPointNum, "iGetPointNum");
            _ds.Display(lTimeStamp, "lTimeStamp");
        }
    }
}
