/*
 * Builds a query for factor data from three strings naming the source, type and factor, a list of
 * codes, two long date bounds and a long limit. WriteTo encodes these seven members under tags 0
 * to 6, ReadFrom decodes the same tags into the backing fields in the same order, and Display
 * renders them under their names. Nothing in this class validates the values, so the bounds and
 * the limit pass through exactly as set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
    public sealed class FinaFactorDataReq : ProtocolStruct
    {
    	private string _sFactorDB = string.Empty;
    	public string sFactorDB
    	{
    		get
    		{
    			return _sFactorDB;
    		}
    		set
    		{
    			_sFactorDB = value;
    		}
    	}
    	private string _sFactorType = string.Empty;
    	public string sFactorType
    	{
    		get
    		{
    			return _sFactorType;
    		}
    		set
    		{
    			_sFactorType = value;
    		}
    	}
    	private string _sFactorName = string.Empty;
    	public string sFactorName
    	{
    		get
    		{
    			return _sFactorName;
    		}
    		set
    		{
    			_sFactorName = value;
    		}
    	}
    	/// <summary>
    	/// This is the only reference-typed member without an initializer, so it is null on a new
    	/// request until a list is assigned or decoded, whereas the three strings start as
    	/// string.Empty.
    	/// </summary>
    	private List<string> _vCode;
    	public List<string> vCode
    	{
    		get
    		{
    			return _vCode;
    		}
    		set
    		{
    			_vCode = value;
    		}
    	}
    	/// <summary>
    	/// lBeginDate and lEndDate are independent longs, and nothing here checks that the begin
    	/// value is below the end value; a request with begin 20 and end 10 encodes exactly as
    	/// given.
    	/// </summary>
    	private long _lBeginDate;
    	public long lBeginDate
    	{
    		get
    		{
    			return _lBeginDate;
    		}
    		set
    		{
    			_lBeginDate = value;
    		}
    	}
    	private long _lEndDate;
    	public long lEndDate
    	{
    		get
    		{
    			return _lEndDate;
    		}
    		set
    		{
    			_lEndDate = value;
    		}
    	}
    	/// <summary>
    	/// Encoded under tag 6 as a long; a value of 0 is written like any other, since this class
    	/// has no special case for it.
    	/// </summary>
    	private long _lLimit;
    	public long lLimit
    	{
    		get
    		{
    			return _lLimit;
    		}
    		set
    		{
    			_lLimit = value;
    		}
    	}
    	public FinaFactorDataReq()
    	{
    	}
        /// <summary>
        /// Writing to the stream with Component. 
        /// </summary>
        /// <param name="_os"> Stream with ProtocolEncodeStream.</param>
        public override void WriteTo(ProtocolEncodeStream _os)
        {
            ProtocolEncodeStream _this = new ProtocolEncodeStream(_os);

            _this.Write(_sFactorDB, 0);
            _this.Write(_sFactorType, 1);
            _this.Write(_sFactorName, 2);
            // The string list is written with the generic Write<string> overload, which places it
            // at tag 3, between the name strings and the date longs.
            _this.Write<string>(_vCode, 3);
            _this.Write(_lBeginDate, 4);
            _this.Write(_lEndDate, 5);
            _this.Write(_lLimit, 6);
        }

        /// <summary>
        /// Reading from the Stream with Component.
        /// </summary>
        /// <param name="_is">Stream with ProtocolDecodeStream.</param>
        public override void ReadFrom(ProtocolDecodeStream _is)
        {
            ProtocolDecodeStream _this = _is;

            _sFactorDB = _this.Read(_sFactorDB, 0, false);

            _sFactorType = _this.Read(_sFactorType, 1, false);

            _sFactorName = _this.Read(_sFactorName, 2, false);

            _vCode = _this.Read<string>(_vCode, 3, false);

            _lBeginDate = _this.Read(_lBeginDate, 4, false);

            _lEndDate = _this.Read(_lEndDate, 5, false);

            _lLimit = _this.Read(_lLimit, 6, false);
        }

        /// <summary>
        /// Writing to the StringBuilder with Component.
        /// </summary>
        /// <param name="_os">Stream with string.</param>
        /// <param name="_level">Level.</param>
        public override void Display(StringBuilder _os, int _level)
        {
            ProtocolDisplayer _this = new ProtocolDisplayer(_os, _level);

            _this.Display(_sFactorDB, "sFactorDB");
            _this.Display(_sFactorType, "sFactorType");
            _this.Display(_sFactorName, "sFactorName");
            _this.Display<string>(_vCode, "vCode");
            _this.Display(_lBeginDate, "lBeginDate");
            _this.Display(_lEndDate, "lEndDate");
            _this.Display(_lLimit, "lLimit");
        }
    }
}
