/*
 * Wraps a map from text keys to IntelliSecPoolRsp responses under tag 0, so a set of responses can
 * be written and read as one protocol struct. Each map value is itself a response struct encoded
 * within the map.
 */
using System;
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///数据类型为：key value，其中value是IntelliSecPoolRsp，key是Count，Type , 并且Type不一定后面携带一个diff
    /// </summary>
    public sealed class StrategyStockPoolCacheInfo : ProtocolStruct
    {
        
        /// <summary>缓存数据结果</summary>
        private Dictionary<string,IntelliSecPoolRsp> _value = default(Dictionary<string,IntelliSecPoolRsp>);
        /// <summary>
        /// 数据类型为：key value，其中value是IntelliSecPoolRsp，key是Count，Type , 并且Type不一定后面携带一个diff
        /// </summary>
        public StrategyStockPoolCacheInfo() { }
        /// <summary>
        /// 缓存数据结果
        /// </summary>
        public Dictionary<string,IntelliSecPoolRsp> value
        {
            set { _value = value; }
            get { return _value; }
        }
        
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._value, 0);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            // Passes the current map with tag 0 and replaces it with the result; the map starts as
            // null until read or set.
            value = _is.Read( this._value, 0, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            _ds.Display( this._value, "value" );
        }
    }
}
