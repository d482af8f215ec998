/*
 * Holds a map from string keys to integer settings. It is encoded and decoded as one map under tag
 * 0 and printed by Display as "mapUserCaidan".
 */
using System;
using LANBENOR.Core.Protocol; 
using System.Text; 
using System.Collections.Generic;

namespace LANBENOR.Model
{
    /// <summary>
    /// 用户的彩蛋开关
    /// </summary>
    public  sealed class UserCaidanData : ProtocolStruct 
    	{
        /// <summary>
        /// Null until assigned or decoded, so lookups must handle both a null map and a missing
        /// key.
        /// </summary>
        private Dictionary<string, int> _mapUserCaidan = null;   
        public UserCaidanData() 
        {
        }
        /// <summary>
        /// 不同场景下，彩蛋设置
        /// </summary>
        public Dictionary<string, int> mapUserCaidan
        {
            get
            {
                return this._mapUserCaidan;
            }
            set
            {
                this._mapUserCaidan  = value;
            }
        }
   
        public override void WriteTo(ProtocolEncodeStream es)
        {
            ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
            _os.Write<string, int>(_mapUserCaidan, 0);
         }
        /// <summary>
        /// Passes the current map with tag 0 and replaces it with the map the stream returns.
        /// </summary>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            this.mapUserCaidan = _is.Read<string, int>(mapUserCaidan, 0, false);
        }
    
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            _ds.Display<string, int>(mapUserCaidan, "mapUserCaidan");
        }
    }
}
