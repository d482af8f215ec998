using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class ZipCodeInfo : ProtocolStruct
	{
    private string _sProvince;

    private string _sCity;

    private string _sCounty;

    private string _sRoad;

    private string _sCode;

    private bool _bInCity;

    	/// <summary>
		/// Initializes a new instance of the <see cref="ZipCodeInfo"/> class.
		/// </summary>
		public ZipCodeInfo()
		{
            // Every string starts empty. bInCity alone defaults to true, so a new instance written
            // without changes reports "in city".
            _sProvince = string.Empty;
            _sCity = string.Empty;
            _sCounty = string.Empty;
            _sRoad = string.Empty;
            _sCode = string.Empty;
            _bInCity = true;
		}

        /// <summary>
        /// Gets or sets the value of sProvince
        /// </summary>
        public string sProvince
        {
            get { return this._sProvince; }
            set { this._sProvince = value; }
        }
        /// <summary>
        /// Gets or sets the value of sCity
        /// </summary>
        public string sCity
        {
            get { return this._sCity; }
            set { this._sCity = value; }
        }
        /// <summary>
        /// Gets or sets the value of sCounty
        /// </summary>
        public string sCounty
        {
            get { return this._sCounty; }
            set { this._sCounty = value; }
        }
        /// <summary>
        /// Gets or sets the value of sRoad
        /// </summary>
        public string sRoad
        {
            get { return this._sRoad; }
            set { this._sRoad = value; }
        }
        /// <summary>
        /// Gets or sets the value of sCode
        /// </summary>
        public string sCode
        {
            get { return this._sCode; }
            set { this._sCode = value; }
        }
        /// <summary>
        /// Gets or sets the value of bInCity
        /// </summary>
        public bool bInCity
        {
            get { return this._bInCity; }
            set { this._bInCity = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The five address strings take tags 0 to 4 and the flag takes tag 5. ReadFrom pairs
			// them the same way.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (sProvince, 0);
		    _os.Write (sCity, 1);
		    _os.Write (sCounty, 2);
		    _os.Write (sRoad, 3);
		    _os.Write (sCode, 4);
		    _os.Write (bInCity, 5);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			sProvince = _is.Read (sProvince, 0, false);
			sCity = _is.Read (sCity, 1, false);
			sCounty = _is.Read (sCounty, 2, false);
			sRoad = _is.Read (sRoad, 3, false);
			sCode = _is.Read (sCode, 4, false);
			// The flag goes through the object overload of Read, so the default is boxed on the
			// way in and unboxed with the cast on the way out.
			bInCity = (bool) _is.Read ((object)bInCity, 5, false);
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
			// Fields print in tag order, including the boolean flag.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (sProvince, "sProvince");
            _ds.Display (sCity, "sCity");
            _ds.Display (sCounty, "sCounty");
            _ds.Display (sRoad, "sRoad");
            _ds.Display (sCode, "sCode");
            _ds.Display (bInCity, "bInCity");
		}

		#endregion
	}
}
