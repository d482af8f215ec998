using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class YiyaWeatherRsp : ProtocolStruct
	{
    /// <summary>
    /// Each field travels under a numeric tag: iSubCmd 0, stWeatherCity 1, vcWeatherInfo 2,
    /// stCityInfoVec 3, iDayIndex 4, sTimeStr 5. WriteTo and ReadFrom must keep the same pairing,
    /// so a new field needs a fresh tag rather than a reused one.
    /// </summary>
    private int _iSubCmd;

    /// <summary>
    /// The two nested structs and the list have no initializer, so they stay null until set or
    /// read.
    /// </summary>
    private CityInfo _stWeatherCity;

    private List<WeatherSimple> _vcWeatherInfo;

    private CityInfoVec _stCityInfoVec;

    private int _iDayIndex;

    private string _sTimeStr;

    	/// <summary>
		/// Initializes a new instance of the <see cref="YiyaWeatherRsp"/> class.
		/// </summary>
		public YiyaWeatherRsp()
		{
            // Only the string gets a non-null default, so a fresh instance writes an empty time
            // string rather than null.
            _sTimeStr = string.Empty;
		}

        /// <summary>
        /// Gets or sets the value of iSubCmd
        /// </summary>
        public int iSubCmd
        {
            get { return this._iSubCmd; }
            set { this._iSubCmd = value; }
        }
        /// <summary>
        /// Gets or sets the value of stWeatherCity
        /// </summary>
        public CityInfo stWeatherCity
        {
            get { return this._stWeatherCity; }
            set { this._stWeatherCity = value; }
        }
        /// <summary>
        /// Gets or sets the value of vcWeatherInfo
        /// </summary>
        public List<WeatherSimple> vcWeatherInfo
        {
            get { return this._vcWeatherInfo; }
            set { this._vcWeatherInfo = value; }
        }
        /// <summary>
        /// Gets or sets the value of stCityInfoVec
        /// </summary>
        public CityInfoVec stCityInfoVec
        {
            get { return this._stCityInfoVec; }
            set { this._stCityInfoVec = value; }
        }
        /// <summary>
        /// Gets or sets the value of iDayIndex
        /// </summary>
        public int iDayIndex
        {
            get { return this._iDayIndex; }
            set { this._iDayIndex = value; }
        }
        /// <summary>
        /// Gets or sets the value of sTimeStr
        /// </summary>
        public string sTimeStr
        {
            get { return this._sTimeStr; }
            set { this._sTimeStr = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// A new encode stream is wrapped around the caller's stream, and fields are written in
			// ascending tag order.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (iSubCmd, 0);
		    // The cast picks the nested-struct overload of Write, so the city is encoded through
		    // its own WriteTo.
		    _os.Write ((ProtocolStruct)stWeatherCity, 1);
		    _os.Write (vcWeatherInfo, 2);
		    _os.Write ((ProtocolStruct)stCityInfoVec, 3);
		    _os.Write (iDayIndex, 4);
		    _os.Write (sTimeStr, 5);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// Each read stores its result back into the property, so the tag and type here must
			// match the matching Write line.
			iSubCmd = _is.Read (iSubCmd, 0, false);
			stWeatherCity = _is.Read<CityInfo> (1, false);
			// The untyped Read returns object, so the cast to the concrete list type is needed;
			// the current value is passed in as the argument.
			vcWeatherInfo = _is.Read (vcWeatherInfo, 2, false);
			stCityInfoVec = _is.Read<CityInfoVec> (3, false);
			iDayIndex = _is.Read (iDayIndex, 4, false);
			sTimeStr = _is.Read (sTimeStr, 5, false);
		}

		#endregion

        #region Display

        /// <summary>
		/// Display to display members.
		/// </summary>
		/// <param name="_os">string builder instance.</param>
		/// <param name="_level">Display level.</param>
		public override void Display (StringBuilder _os, int _level)
		{
			// Display lists the fields in the same order as their tags, which keeps diagnostic
			// dumps easy to line up with the wire layout.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (iSubCmd, "iSubCmd");
            _ds.Display (stWeatherCity, "stWeatherCity");
            _ds.Display (vcWeatherInfo, "vcWeatherInfo");
            _ds.Display (stCityInfoVec, "stCityInfoVec");
            _ds.Display (iDayIndex, "iDayIndex");
            _ds.Display (sTimeStr, "sTimeStr");
		}

		#endregion
	}    
}
