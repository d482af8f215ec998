using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class getScanSessionReq : ProtocolStruct
	{
    /// <summary>
    /// 设备信息
    /// </summary>
    private UserInfo _stUserInfo;

    	/// <summary>
		/// Initializes a new instance of the <see cref="getScanSessionReq"/> class.
		/// </summary>
		public getScanSessionReq()
		{
		}

        /// <summary>
        /// Gets or sets the value of stUserInfo
        /// </summary>
        public UserInfo stUserInfo
        {
            // stUserInfo is null on a new instance until a value is assigned.
            get { return this._stUserInfo; }
            set { this._stUserInfo = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The only field is written under tag 0 as a nested struct, via the cast.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write ((ProtocolStruct)stUserInfo, 0);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// The generic Read creates the UserInfo for tag 0.
			stUserInfo = _is.Read<UserInfo> (0, false);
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
			// The nested struct prints through its own Display.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (stUserInfo, "stUserInfo");
		}

		#endregion
	}
}
