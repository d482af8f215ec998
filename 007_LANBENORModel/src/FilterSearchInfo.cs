using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// Wraps a single list of int filter type codes under tag 0.
    /// </summary>
    public sealed class FilterSearchInfo : ProtocolStruct
    {
    	private List<int> _vFilterType;
    	public List<int> vFilterType
    	{
    		get
    		{
    			return _vFilterType;
    		}
    		set
    		{
    			_vFilterType = value;
    		}
    	}
    	public FilterSearchInfo()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            // The list of ints goes out as one field under tag 0.
            _this.Write<int>(_vFilterType, 0);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;


            // The field is replaced by the list read from tag 0. It starts null in a new object.
            _vFilterType = _this.Read<int>(_vFilterType, 0, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display<int>(_vFilterType, "vFilterType");
        }
    }
}
