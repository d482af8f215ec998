using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class getFromHeadReq : ProtocolStruct
	{
    /// <summary>
    /// 设备信息
    /// </summary>
    private UserInfo _stUserInfo;

    /// <summary>
    /// 版本，主要用于区分产品which验证票据的选择，每个产品都应自定义版本号
    /// </summary>
    private int _iVersion;

    /// <summary>
    /// 账号id
    /// </summary>
    private long _iAccountId;

    /// <summary>
    /// 账号凭证信息
    /// </summary>
    private AccountTicket _stAccountTicket;

    /// <summary>
    /// 账号ID 字符串类型，用于支持其他平台，如QQ/微信
    /// </summary>
    private string _sAccountID;

    	/// <summary>
		/// Initializes a new instance of the <see cref="getFromHeadReq"/> class.
		/// </summary>
		public getFromHeadReq()
		{
            // Only sAccountID gets a default. The two structs stay null, and the numbers stay 0
            // until set.
            _sAccountID = string.Empty;
		}

        /// <summary>
        /// Gets or sets the value of stUserInfo
        /// </summary>
        public UserInfo stUserInfo
        {
            get { return this._stUserInfo; }
            set { this._stUserInfo = value; }
        }
        /// <summary>
        /// Gets or sets the value of iVersion
        /// </summary>
        public int iVersion
        {
            get { return this._iVersion; }
            set { this._iVersion = value; }
        }
        /// <summary>
        /// Gets or sets the value of iAccountId
        /// </summary>
        public long iAccountId
        {
            get { return this._iAccountId; }
            set { this._iAccountId = value; }
        }
        /// <summary>
        /// Gets or sets the value of stAccountTicket
        /// </summary>
        public AccountTicket stAccountTicket
        {
            get { return this._stAccountTicket; }
            set { this._stAccountTicket = value; }
        }
        /// <summary>
        /// Gets or sets the value of sAccountID
        /// </summary>
        public string sAccountID
        {
            get { return this._sAccountID; }
            set { this._sAccountID = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The tags are 0, 1, 3, 4 and 5, and ReadFrom uses the same set. New fields must not
			// take a number already in use.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write ((ProtocolStruct)stUserInfo, 0);
		    _os.Write (iVersion, 1);
		    // iAccountId is a long but is written with WriteUInt32 and read with ReadUInt32. The
		    // two calls must stay paired.
		    _os.WriteUInt32 (iAccountId, 3);
		    _os.Write ((ProtocolStruct)stAccountTicket, 4);
		    _os.Write (sAccountID, 5);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// The nested structs are built fresh by the generic Read. The scalar reads get the
			// current value passed in.
			stUserInfo = _is.Read<UserInfo> (0, false);
			iVersion = _is.Read (iVersion, 1, false);
			iAccountId = _is.ReadUInt32 (iAccountId, 3, false);
			stAccountTicket = _is.Read<AccountTicket> (4, false);
			sAccountID = _is.Read (sAccountID, 5, false);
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
            _ds.Display (stUserInfo, "stUserInfo");
            _ds.Display (iVersion, "iVersion");
            _ds.Display (iAccountId, "iAccountId");
            _ds.Display (stAccountTicket, "stAccountTicket");
            _ds.Display (sAccountID, "sAccountID");
		}

		#endregion
	}
}
