using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class confFileInfo : ProtocolStruct
	{
    /// <summary>
    /// id defaults to 0 and text to empty.
    /// </summary>
    private int _id;

    private string _text;

    	/// <summary>
		/// Initializes a new instance of the <see cref="confFileInfo"/> class.
		/// </summary>
		public confFileInfo()
		{
            _text = string.Empty;
		}

        /// <summary>
        /// Gets or sets the value of id
        /// </summary>
        public int id
        {
            get { return this._id; }
            set { this._id = value; }
        }
        /// <summary>
        /// Gets or sets the value of text
        /// </summary>
        public string text
        {
            get { return this._text; }
            set { this._text = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The id is written under tag 0 and the text under tag 1. Entries in
			// getConfFileListRsp are encoded through this method.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (id, 0);
		    _os.Write (text, 1);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// The tags must match WriteTo.
			id = _is.Read (id, 0, false);
			text = _is.Read (text, 1, false);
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
            _ds.Display (id, "id");
            _ds.Display (text, "text");
		}

		#endregion
	}
}
