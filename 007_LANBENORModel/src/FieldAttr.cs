/*
 * Describes one field's attributes as a protocol struct with seven tagged members: an id, a name,
 * a unit string and four int settings. WriteTo encodes them under tags 0 through 6 in declaration
 * order, ReadFrom reads the same tags back into the private fields, and Display prints each under
 * its property name. The tag numbers form the contract between encoding and decoding, so
 * reordering the member declarations does not change the encoding, but renumbering a tag does.
 */
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class FieldAttr : ProtocolStruct
    {
    	private int _iFieldId;
    	public int iFieldId
    	{
    		get
    		{
    			return _iFieldId;
    		}
    		set
    		{
    			_iFieldId = value;
    		}
    	}
    	/// <summary>
    	/// Initialized to string.Empty, as is _sUnit, so a newly built FieldAttr holds no null
    	/// string in these two fields unless a caller assigns one.
    	/// </summary>
    	private string _sName = string.Empty;
    	public string sName
    	{
    		get
    		{
    			return _sName;
    		}
    		set
    		{
    			_sName = value;
    		}
    	}
    	private string _sUnit = string.Empty;
    	public string sUnit
    	{
    		get
    		{
    			return _sUnit;
    		}
    		set
    		{
    			_sUnit = value;
    		}
    	}
    	/// <summary>
    	/// Kept as a plain int with no range check, so any assigned value, including a negative
    	/// one, is encoded unchanged under tag 3.
    	/// </summary>
    	private int _iDecimal;
    	public int iDecimal
    	{
    		get
    		{
    			return _iDecimal;
    		}
    		set
    		{
    			_iDecimal = value;
    		}
    	}
    	private int _iColor;
    	public int iColor
    	{
    		get
    		{
    			return _iColor;
    		}
    		set
    		{
    			_iColor = value;
    		}
    	}
    	private int _iValueType;
    	public int iValueType
    	{
    		get
    		{
    			return _iValueType;
    		}
    		set
    		{
    			_iValueType = value;
    		}
    	}
    	/// <summary>
    	/// Encoded last, under tag 6, which is the highest tag this class uses in both WriteTo and
    	/// ReadFrom.
    	/// </summary>
    	private int _iCustomeType;
    	public int iCustomeType
    	{
    		get
    		{
    			return _iCustomeType;
    		}
    		set
    		{
    			_iCustomeType = value;
    		}
    	}
    	public FieldAttr()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            _this.Write(_iFieldId, 0);
            _this.Write(_sName, 1);
            _this.Write(_sUnit, 2);
            _this.Write(_iDecimal, 3);
            _this.Write(_iColor, 4);
            _this.Write(_iValueType, 5);
            _this.Write(_iCustomeType, 6);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            // Reads go straight to the caller's decoder with no wrapper, unlike WriteTo, and each
            // Read receives the field's current value along with its tag.
            ProtocolDecodeStream _this = _is;

            _iFieldId = _this.Read(_iFieldId, 0, false);

            _sName = _this.Read(_sName, 1, false);

            _sUnit = _this.Read(_sUnit, 2, false);

            _iDecimal = _this.Read(_iDecimal, 3, false);

            _iColor = _this.Read(_iColor, 4, false);

            _iValueType = _this.Read(_iValueType, 5, false);

            _iCustomeType = _this.Read(_iCustomeType, 6, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display(_iFieldId, "iFieldId");
            _this.Display(_sName, "sName");
            _this.Display(_sUnit, "sUnit");
            _this.Display(_iDecimal, "iDecimal");
            _this.Display(_iColor, "iColor");
            _this.Display(_iValueType, "iValueType");
            _this.Display(_iCustomeType, "iCustomeType");
        }
    }
}
