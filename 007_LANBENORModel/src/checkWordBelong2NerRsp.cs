using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class checkWordBelong2NerRsp : ProtocolStruct
	{
    /// <summary>
    /// iExistFlag defaults to 0. The two strings default to empty.
    /// </summary>
    private int _iExistFlag;

    private string _sWord;

    private string _sNerDescription;

    	/// <summary>
		/// Initializes a new instance of the <see cref="checkWordBelong2NerRsp"/> class.
		/// </summary>
		public checkWordBelong2NerRsp()
		{
            // The empty defaults let a fresh response be written or displayed without null
            // strings.
            _sWord = string.Empty;
            _sNerDescription = string.Empty;
		}

        /// <summary>
        /// Gets or sets the value of iExistFlag
        /// </summary>
        public int iExistFlag
        {
            get { return this._iExistFlag; }
            set { this._iExistFlag = value; }
        }
        /// <summary>
        /// Gets or sets the value of sWord
        /// </summary>
        public string sWord
        {
            get { return this._sWord; }
            set { this._sWord = value; }
        }
        /// <summary>
        /// Gets or sets the value of sNerDescription
        /// </summary>
        public string sNerDescription
        {
            get { return this._sNerDescription; }
            set { this._sNerDescription = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The tags are the flag 0, the word 1 and the description 2. ReadFrom reads the same
			// tags, so they must change together.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (iExistFlag, 0);
		    _os.Write (sWord, 1);
		    _os.Write (sNerDescription, 2);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// Each field is read back under the tag used in WriteTo.
			iExistFlag = _is.Read (iExistFlag, 0, false);
			sWord = _is.Read (sWord, 1, false);
			sNerDescription = _is.Read (sNerDescription, 2, false);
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
			// Output follows tag order.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (iExistFlag, "iExistFlag");
            _ds.Display (sWord, "sWord");
            _ds.Display (sNerDescription, "sNerDescription");
		}

		#endregion
	}
}
