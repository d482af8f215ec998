using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class getConfFileListReq : ProtocolStruct
	{
    /// <summary>
    /// iReserved defaults to 0 and sUser to empty.
    /// </summary>
    private int _iReserved;

    private string _sUser;

    	/// <summary>
		/// Initializes a new instance of the <see cref="getConfFileListReq"/> class.
		/// </summary>
		public getConfFileListReq()
		{
            _sUser = string.Empty;
		}

        /// <summary>
        /// Gets or sets the value of iReserved
        /// </summary>
        public int iReserved
        {
            get { return this._iReserved; }
            set { this._iReserved = value; }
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
			// The reserved int is written under tag 0 and the user under tag 1. Tag 0 is still
			// written even though it carries no shown meaning.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (iReserved, 0);
		    _os.Write (sUser, 1);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// The tags must match WriteTo.
			iReserved = _is.Read (iReserved, 0, false);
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
            _ds.Display (iReserved, "iReserved");
            _ds.Display (sUser, "sUser");
		}

		#endregion
	}
}
