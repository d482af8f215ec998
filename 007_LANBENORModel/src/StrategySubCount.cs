/*
 * Wraps one integer-to-integer map, mCount, under tag 0, with write, read and display routines for
 * the protocol stream.
 */
using System.Collections.Generic;
using System.Text;

using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{   
    /// <summary>
    ///精选列表信息
    /// </summary>
    public sealed class StrategySubCount : ProtocolStruct
    {
        
        /// <summary>mCount</summary>
        private Dictionary<int,int> _mCount = default(Dictionary<int,int>);
        /// <summary>
        /// 精选列表信息
        /// </summary>
        public StrategySubCount() { }
        /// <summary>
        /// mCount
        /// </summary>
        public Dictionary<int,int> mCount
        {
            set { _mCount = value; }
            get { return _mCount; }
        }
        
		public override void WriteTo(ProtocolEncodeStream es)
		{
            ProtocolEncodeStream _os = new ProtocolEncodeStream( es );
            
            _os.Write( this._mCount, 0);
		}
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
            mCount = _is.Read( this._mCount, 0, false );
		}

        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
            
            // Labels the map mCount, matching the property name.
            _ds.Display( this._mCount, "mCount" );
        }
    }
}
