using System.Collections.Generic;
using System.Linq;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed partial class YunLoginRsp : ProtocolStruct
	{
    /// <summary>
    /// 账户ticket，主要用于直接登录
    /// </summary>
    private string _sAccountTicket;

    /// <summary>
    /// 账户信息
    /// </summary>
    private AccountInfo _stAccountInfo;

    /// <summary>
    /// 账户单类型下发数据，手机号登录为1号账户信息，第三方账户登录其为1号与3号账户列表
    /// </summary>
    private List<ThirdLoginInfo> _vtThirdLoginInfo;

    	/// <summary>
		/// Initializes a new instance of the <see cref="YunLoginRsp"/> class.
		/// </summary>
		public YunLoginRsp()
		{
            // Only the ticket string gets a default. stAccountInfo and vtThirdLoginInfo stay null
            // until set or read.
            _sAccountTicket = string.Empty;
		}

        /// <summary>
        /// Gets or sets the value of sAccountTicket
        /// </summary>
        public string sAccountTicket
        {
            get { return this._sAccountTicket; }
            set { this._sAccountTicket = value; }
        }
        /// <summary>
        /// Gets or sets the value of stAccountInfo
        /// </summary>
        public AccountInfo stAccountInfo
        {
            get { return this._stAccountInfo; }
            set { this._stAccountInfo = value; }
        }
        /// <summary>
        /// Gets or sets the value of vtThirdLoginInfo
        /// </summary>
        public List<ThirdLoginInfo> vtThirdLoginInfo
        {
            get { return this._vtThirdLoginInfo; }
            set { this._vtThirdLoginInfo = value; }
        }
		

        #region Serialization

		/// <summary>
		/// WriteTo encodes struct to argument os
		/// and write to os.
		/// </summary>
		public override void WriteTo (ProtocolEncodeStream es)
		{
			// The tags are the ticket 0, account info 1 and login list 2. The same numbers are
			// used in ReadFrom, so they must change together.
			var _os = new ProtocolEncodeStream (es);
		    _os.Write (sAccountTicket, 0);
		    // The cast selects the struct overload, so AccountInfo encodes itself as a nested
		    // struct.
		    _os.Write ((ProtocolStruct)stAccountInfo, 1);
		    _os.Write (vtThirdLoginInfo, 2);
		}

		/// <summary>
		/// ReadFrom reads from is and deserializes data into struct.
		/// </summary>
		public override void ReadFrom (ProtocolDecodeStream _is )
		{
			// The generic Read builds a fresh AccountInfo for tag 1, while the list read needs an
			// explicit cast from object.
			sAccountTicket = _is.Read (sAccountTicket, 0, false);
			stAccountInfo = _is.Read<AccountInfo> (1, false);
			vtThirdLoginInfo = _is.Read (vtThirdLoginInfo, 2, false);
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
			// Diagnostic output follows tag order, including the ticket value as held.
			var _ds = new ProtocolDisplayer (_os, _level);
            _ds.Display (sAccountTicket, "sAccountTicket");
            _ds.Display (stAccountInfo, "stAccountInfo");
            _ds.Display (vtThirdLoginInfo, "vtThirdLoginInfo");
		}

		#endregion
	}
}
