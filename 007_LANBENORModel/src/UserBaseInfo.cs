/*
 * Basic user profile of four strings: user id, nickname, avatar URL and real name. WriteTo writes
 * them under tags 0 to 3, ReadFrom reads those tags in the same order, and Display prints each
 * with its name.
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 

namespace LANBENOR.Model
{
    /// <summary>
    /// 用户信息
    /// </summary>
    public  sealed class UserBaseInfo : ProtocolStruct 
    	{
        /// <summary>
        /// Every string field starts empty instead of null, so callers can read lengths on a fresh
        /// instance without a null check.
        /// </summary>
        private string _sUserId = string.Empty;   
        private string _sNickName = string.Empty;   
        private string _sFaceUrl = string.Empty;   
        private string _sRealName = string.Empty;   
        public UserBaseInfo() 
        {
        }
        /// <summary>
        /// 用户id
        /// </summary>
        public string sUserId
        {
            get
            {
                return this._sUserId;
            }
            set
            {
                this._sUserId  = value;
            }
        }
        /// <summary>
        /// 用户昵称
        /// </summary>
        public string sNickName
        {
            get
            {
                return this._sNickName;
            }
            set
            {
                this._sNickName  = value;
            }
        }
        /// <summary>
        /// 用户头像URL
        /// </summary>
        public string sFaceUrl
        {
            get
            {
                return this._sFaceUrl;
            }
            set
            {
                this._sFaceUrl  = value;
            }
        }
        /// <summary>
        /// 真实姓名
        /// </summary>
        public string sRealName
        {
            get
            {
                return this._sRealName;
            }
            set
            {
                this._sRealName  = value;
            }
        }
   
        /// <summary>
        /// Tags are assigned as id 0, nickname 1, avatar 2 and real name 3. ReadFrom uses the same
        /// numbers, so changing one requires changing the other.
        /// </summary>
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write(sUserId, 0);
            _os.Write(sNickName, 1);
            _os.Write(sFaceUrl, 2);
            _os.Write(sRealName, 3);
         }
        /// <summary>
        /// Each read hands over the current value with its tag and assigns the result back through
        /// the property.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.sUserId = _is.Read(sUserId, 0, false);
            this.sNickName = _is.Read(sNickName, 1, false);
            this.sFaceUrl = _is.Read(sFaceUrl, 2, false);
            this.sRealName = _is.Read(sRealName, 3, false);
        }
    
        /// <summary>
        /// Output order follows tag order.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display(sUserId, "sUserId");
            _ds.Display(sNickName, "sNickName");
            _ds.Display(sFaceUrl, "sFaceUrl");
            _ds.Display(sRealName, "sRealName");
        }
    }
}
