using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class checkWordBelong2NerReq : ProtocolStruct
	{
    /// <summary>
    /// iFileId defaults to 0. Only sWord gets an empty-string default.
    /// </summary>
    private int _iFileId;

    private string _sWord;

    	/// <summary>
		/// Initializes a new instance of the <see cref="checkWordBelong2NerReq"/> class.
		/// </summary>
		public checkWordBelong2NerReq()
		{
            _sWord = string.Empty;
		}

        /// <summary>
        /// Gets or sets the value of iFileId
        /// </summary>
        public int iFileId
        {
            get { return this._iFileId; }
            set { this._iFileId = value; }
        }
        /// <summary>
        /// Gets or sets the value of sWord
        /// </summary>
        public string sWord
        {
            get { return this._sWord; }
            set { this._sWord = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The file id is written under tag 0 and the word under tag 1. The response class
			// reuses the word field but under tag 1 of its own layout.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (iFileId, 0);
		    _os.Write (sWord, 1);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// The tags must match WriteTo, because each value is looked up by tag.
			iFileId = _is.Read (iFileId, 0, false);
			sWord = _is.Read (sWord, 1, false);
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
			// Fields are printed in tag order.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (iFileId, "iFileId");
            _ds.Display (sWord, "sWord");
		}

		#endregion
	}
}
