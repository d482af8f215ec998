/*
 * Wraps a dictionary from integer keys to UserAuthInfo records. It is encoded and decoded as a map
 * under tag 0 and printed by Display as "mAuth".
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 用户鉴权列表
    /// </summary>
    public  sealed class UserAuthList : ProtocolStruct 
    	{
        /// <summary>
        /// Null until assigned or decoded, and an empty dictionary is a different state from null
        /// here.
        /// </summary>
        private Dictionary<int, UserAuthInfo> _mAuth = null;   
        public UserAuthList() 
        {
        }
        /// <summary>
        /// 添加鉴权
        /// </summary>
        public Dictionary<int, UserAuthInfo> mAuth
        {
            get
            {
                return this._mAuth;
            }
            set
            {
                this._mAuth  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<int, UserAuthInfo>(_mAuth, 0);
         }
        /// <summary>
        /// Passes the current dictionary along with tag 0 and stores whatever dictionary the stream
        /// returns.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mAuth = _is.Read<int, UserAuthInfo>(mAuth, 0, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<int, UserAuthInfo>(mAuth, "mAuth");
        }
    }
}
