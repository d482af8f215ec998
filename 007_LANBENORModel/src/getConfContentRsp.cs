using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class getConfContentRsp : ProtocolStruct
	{
    /// <summary>
    /// iFileId defaults to 0. sContent defaults to empty.
    /// </summary>
    private int _iFileId;

    private string _sContent;

    	/// <summary>
		/// Initializes a new instance of the <see cref="getConfContentRsp"/> class.
		/// </summary>
		public getConfContentRsp()
		{
            _sContent = string.Empty;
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
        /// Gets or sets the value of sContent
        /// </summary>
        public string sContent
        {
            get { return this._sContent; }
            set { this._sContent = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The id is written under tag 0 and the content under tag 1, mirroring the request's
			// layout for the id.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (iFileId, 0);
		    _os.Write (sContent, 1);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// The tags must match WriteTo.
			iFileId = _is.Read (iFileId, 0, false);
			sContent = _is.Read (sContent, 1, false);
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
			// Output follows tag order. The whole content string is appended to the builder.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (iFileId, "iFileId");
            _ds.Display (sContent, "sContent");
		}

		#endregion
	}
}
