using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// A single map field with long keys and int values.
    /// </summary>
    public sealed class FeedUserFansCacheInfo : ProtocolStruct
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
    	public FeedUserFansCacheInfo()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            // The whole dictionary goes out under tag 0. Key type long and value type int must
            // match the reader exactly.
            _this.Write<long, int>(_value, 0);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;


            // The map is read back only from tag 0, with the generic arguments in step with
            // WriteTo.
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
