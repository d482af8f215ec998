/*
 * Request carrying only the user information, a nested UserInfo written and read under tag 0.
 */
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///精选列表信息
    /// </summary>
    public sealed class StrategySourceListReq : ProtocolStruct
    {
        
        /// <summary> 用户信息 </summary>
        private UserInfo _stUserInfo = default(UserInfo);
        /// <summary>
        /// 精选列表信息
        /// </summary>
        public StrategySourceListReq() { }
        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo stUserInfo
        {
            set { _stUserInfo = value; }
            get { return _stUserInfo; }
        }
        
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );

            // Tag 0 holds the only field, so the peer must read UserInfo at that tag.
            _os.Write(this._stUserInfo, 0);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            // The nested UserInfo is read by type through Read<UserInfo>, without passing the
            // current value, and it replaces stUserInfo; the field starts as null until set.
            stUserInfo = _is.Read<UserInfo>(0, false);
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display(this._stUserInfo, "stUserInfo");
        }
    }
}
