/*
 * Holds a value-type code alongside an int, a double and a string result, encoded as four tagged
 * members. WriteTo writes tags 0 to 3, ReadFrom reads them back in the same order, and Display
 * prints all four.
 */
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class FinaValueInfo : ProtocolStruct
    {
    	/// <summary>
    	/// Starts at -1 rather than the int default of 0, so a new instance reports -1 until a
    	/// value is assigned or decoded. That current value is also what ReadFrom passes in with
    	/// tag 0.
    	/// </summary>
    	private int _eValueType = -1;
    	public int eValueType
    	{
    		get
    		{
    			return _eValueType;
    		}
    		set
    		{
    			_eValueType = value;
    		}
    	}
    	private int _iOut;
    	public int iOut
    	{
    		get
    		{
    			return _iOut;
    		}
    		set
    		{
    			_iOut = value;
    		}
    	}
    	private double _dOut;
    	public double dOut
    	{
    		get
    		{
    			return _dOut;
    		}
    		set
    		{
    			_dOut = value;
    		}
    	}
    	private string _sOut = string.Empty;
    	public string sOut
    	{
    		get
    		{
    			return _sOut;
    		}
    		set
    		{
    			_sOut = value;
    		}
    	}
    	public FinaValueInfo()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            // All three result members are written every time, whatever eValueType holds. A record
            // carrying only an int result therefore still carries a dOut of 0.0 and an empty sOut,
            // unless those were set.
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            _this.Write(_eValueType, 0);
            _this.Write(_iOut, 1);
            _this.Write(_dOut, 2);
            _this.Write(_sOut, 3);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            _eValueType = _this.Read(_eValueType, 0, false);

            _iOut = _this.Read(_iOut, 1, false);

            _dOut = _this.Read(_dOut, 2, false);

            _sOut = _this.Read(_sOut, 3, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display(_eValueType, "eValueType");
            _this.Display(_iOut, "iOut");
            _this.Display(_dOut, "dOut");
            _this.Display(_sOut, "sOut");
        }
    }
}
