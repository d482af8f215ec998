using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Holds one map from long to int under tag 0.
    /// </summary>
    public sealed class FeedUserFollowCacheInfo : ProtocolStruct
    {
    	private Dictionary<long, int> _value;
    	public Dictionary<long, int> value
    	{
    		get
    		{
    			return _value;
    		}
    		set
    		{
    			_value = value;
    		}
    	}
    	public FeedUserFollowCacheInfo()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            // Same wire shape as FeedUserFansCacheInfo, one long-to-int map under tag 0. Only the
            // class differs.
            _this.Write<long, int>(_value, 0);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;


            // The key and value types must stay long and int, or the bytes written by WriteTo will
            // not decode.
            _value = _this.Read<long, int>(_value, 0, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display<long, int>(_value, "value");
        }
    }
}
