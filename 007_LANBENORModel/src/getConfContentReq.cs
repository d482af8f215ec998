using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class getConfContentReq : ProtocolStruct
	{
    /// <summary>
    /// iFileId defaults to 0. sUser defaults to empty rather than null.
    /// </summary>
    private int _iFileId;

    private string _sUser;

    	/// <summary>
		/// Initializes a new instance of the <see cref="getConfContentReq"/> class.
		/// </summary>
		public getConfContentReq()
		{
            _sUser = string.Empty;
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
        /// Gets or sets the value of sUser
        /// </summary>
        public string sUser
        {
            get { return this._sUser; }
            set { this._sUser = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The file id goes under tag 0 and the user under tag 1. The response carries the id
			// back under the same tag 0.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (iFileId, 0);
		    _os.Write (sUser, 1);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// The tags must match WriteTo.
			iFileId = _is.Read (iFileId, 0, false);
			sUser = _is.Read (sUser, 1, false);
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
            _ds.Display (iFileId, "iFileId");
            _ds.Display (sUser, "sUser");
		}

		#endregion
	}
}
