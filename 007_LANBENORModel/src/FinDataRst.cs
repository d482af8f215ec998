using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    /// <summary>
    /// One result: a nested STFinDate struct at tag 0 and the eFinType code at tag 1.
    /// </summary>
    public sealed class FinDataRst : ProtocolStruct
    {
    	private STFinDate _stFinDate;
    	public STFinDate stFinDate
    	{
    		get
    		{
    			return _stFinDate;
    		}
    		set
    		{
    			_stFinDate = value;
    		}
    	}
    	private int _eFinType;
    	public int eFinType
    	{
    		get
    		{
    			return _eFinType;
    		}
    		set
    		{
    			_eFinType = value;
    		}
    	}
    	public FinDataRst()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            // The nested struct is cast to ProtocolStruct so that the struct overload of Write is
            // chosen.
            _this.Write((ProtocolStruct)_stFinDate, 0);
            _this.Write(_eFinType, 1);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            // Reads the struct through its generic overload, which takes only the tag and the
            // flag, and does not pass the old value.
            _stFinDate = _this.Read<STFinDate>(0, false);

            _eFinType = _this.Read(_eFinType, 1, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display<STFinDate>(_stFinDate, "stFinDate");
            _this.Display(_eFinType, "eFinType");
        }
    }
}
