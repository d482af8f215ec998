using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class codeInfo : ProtocolStruct
	{
    private string _sName;

    private string _sCode;

    private string _sHistoryName;

    private string _sSpell;

    private string _sFullSpell;

    	/// <summary>
		/// Initializes a new instance of the <see cref="codeInfo"/> class.
		/// </summary>
		public codeInfo()
		{
            // All five strings start empty, so a new record can be written with no field set.
            _sName = string.Empty;
            _sCode = string.Empty;
            _sHistoryName = string.Empty;
            _sSpell = string.Empty;
            _sFullSpell = string.Empty;
		}

        /// <summary>
        /// Gets or sets the value of sName
        /// </summary>
        public string sName
        {
            get { return this._sName; }
            set { this._sName = value; }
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
        /// Gets or sets the value of sHistoryName
        /// </summary>
        public string sHistoryName
        {
            get { return this._sHistoryName; }
            set { this._sHistoryName = value; }
        }
        /// <summary>
        /// Gets or sets the value of sSpell
        /// </summary>
        public string sSpell
        {
            get { return this._sSpell; }
            set { this._sSpell = value; }
        }
        /// <summary>
        /// Gets or sets the value of sFullSpell
        /// </summary>
        public string sFullSpell
        {
            get { return this._sFullSpell; }
            set { this._sFullSpell = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The tags run 0 to 4 in declaration order: name, code, history name, spell, full
			// spell. Keep ReadFrom in step with any change here.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (sName, 0);
		    _os.Write (sCode, 1);
		    _os.Write (sHistoryName, 2);
		    _os.Write (sSpell, 3);
		    _os.Write (sFullSpell, 4);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// Values are matched by tag, so reordering these lines is harmless but renumbering is
			// not.
			sName = _is.Read (sName, 0, false);
			sCode = _is.Read (sCode, 1, false);
			sHistoryName = _is.Read (sHistoryName, 2, false);
			sSpell = _is.Read (sSpell, 3, false);
			sFullSpell = _is.Read (sFullSpell, 4, false);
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
			// Fields print in tag order under their property names.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (sName, "sName");
            _ds.Display (sCode, "sCode");
            _ds.Display (sHistoryName, "sHistoryName");
            _ds.Display (sSpell, "sSpell");
            _ds.Display (sFullSpell, "sFullSpell");
		}

		#endregion
	}
}
