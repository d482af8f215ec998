using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class getFromHeadRsp : ProtocolStruct
	{
    /// <summary>
    /// The group info has no initializer and is null until it is set or read.
    /// </summary>
    private FromHeadGroupInfo _stFromHeadGroupInfo;

    /// <summary>
    /// 账号ID
    /// </summary>
    private long _iAccountId;

    	/// <summary>
		/// Initializes a new instance of the <see cref="getFromHeadRsp"/> class.
		/// </summary>
		public getFromHeadRsp()
		{
		}

        /// <summary>
        /// Gets or sets the value of stFromHeadGroupInfo
        /// </summary>
        public FromHeadGroupInfo stFromHeadGroupInfo
        {
            get { return this._stFromHeadGroupInfo; }
            set { this._stFromHeadGroupInfo = value; }
        }
        /// <summary>
        /// Gets or sets the value of iAccountId
        /// </summary>
        public long iAccountId
        {
            get { return this._iAccountId; }
            set { this._iAccountId = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The group info is written under tag 0 and the account id under tag 1, with the id
			// through WriteUInt32.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write ((ProtocolStruct)stFromHeadGroupInfo, 0);
		    _os.WriteUInt32 (iAccountId, 1);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// ReadUInt32 mirrors the WriteUInt32 call, so the two must change together.
			stFromHeadGroupInfo = _is.Read<FromHeadGroupInfo> (0, false);
			iAccountId = _is.ReadUInt32 (iAccountId, 1, false);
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
            _ds.Display (stFromHeadGroupInfo, "stFromHeadGroupInfo");
            _ds.Display (iAccountId, "iAccountId");
		}

		#endregion
	}
}
