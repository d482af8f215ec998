using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class getConfFileListRsp : ProtocolStruct
	{
    /// <summary>
    /// The list has no initializer and is null until it is set or decoded.
    /// </summary>
    private List<confFileInfo> _vcConfFile;

    	/// <summary>
		/// Initializes a new instance of the <see cref="getConfFileListRsp"/> class.
		/// </summary>
		public getConfFileListRsp()
		{
		}

        /// <summary>
        /// Gets or sets the value of vcConfFile
        /// </summary>
        public List<confFileInfo> vcConfFile
        {
            get { return this._vcConfFile; }
            set { this._vcConfFile = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The only field goes under tag 0, and each entry is encoded through
			// confFileInfo.WriteTo.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (vcConfFile, 0);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// The cast is needed because the list overload of Read returns object.
			vcConfFile = _is.Read (vcConfFile, 0, false);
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
			// Each entry is printed through its own Display.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (vcConfFile, "vcConfFile");
		}

		#endregion
	}
}
