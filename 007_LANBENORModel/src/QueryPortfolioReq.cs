namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QueryPortfolio 获取投顾品牌信息请求
	/// </summary>
	public sealed class QueryPortfolioReq : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 用户
		/// </summary>
		UserInfo stUserInfoField;
		/// <summary>
		/// 返回数据版本号,每次head修改都会发生变化，这里只返回有效字段列表，一般用于版本回退
		/// </summary>
		int iVersionField;
		/// <summary>
		/// account id
		/// </summary>
		long iAccountIdField;
		/// <summary>
		/// account将来问题
		/// </summary>
		AccountTicket stAccountTicketField;
		/// <summary>
		/// 投顾品牌ID,为空时获取所有有效品牌
		/// </summary>
		string sAccountIDField = string.Empty;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryPortfolioReq() {
		}
		#region 成员属性
		/// <summary>
		/// 用户
		/// </summary>
		public UserInfo stUserInfo {
			get {
				return stUserInfoField;
			}
			set {
				stUserInfoField = value;
			}
		}
		/// <summary>
		/// 返回数据版本号,每次head修改都会发生变化，这里只返回有效字段列表，一般用于版本回退
		/// </summary>
		public int iVersion {
			get {
				return iVersionField;
			}
			set {
				iVersionField = value;
			}
		}
		/// <summary>
		/// account id
		/// </summary>
		public long iAccountId {
			get {
				return iAccountIdField;
			}
			set {
				iAccountIdField = value;
			}
		}
		/// <summary>
		/// account将来问题
		/// </summary>
		public AccountTicket stAccountTicket {
			get {
				return stAccountTicketField;
			}
			set {
				stAccountTicketField = value;
			}
		}
		/// <summary>
		/// 投顾品牌ID,为空时获取所有有效品牌
		/// </summary>
		public string sAccountID {
			get {
				return sAccountIDField;
			}
			set {
				sAccountIDField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// Tag 2 is not used here: the tags go 0, 1, 3, 4, 5, with iVersion at tag 1 before the
			// account fields.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(stUserInfo, 0);
			_os.Write(iVersion, 1);
			// The long account id is sent as an unsigned 32-bit value, so it must fit in 0 to
			// 4294967295.
			_os.WriteUInt32(iAccountId, 3);
			_os.Write(stAccountTicket, 4);
			// An empty sAccountID asks for all valid advisor brands.
			_os.Write(sAccountID, 5);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// The structs are optional, so missing tags 0 or 4 leave them null on a fresh object.
			stUserInfo = _is.Read<UserInfo>(0, false);
			iVersion = _is.Read(iVersion, 1, false);
			// ReadUInt32 matches the WriteUInt32 at tag 3.
			iAccountId = _is.ReadUInt32(iAccountId, 3, false);
			stAccountTicket = _is.Read<AccountTicket>(4, false);
			sAccountID = _is.Read(sAccountID, 5, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			_ds.Display(iVersion, "iVersion");
			_ds.Display(iAccountId, "iAccountId");
			_ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
			_ds.Display(sAccountID, "sAccountID");
		}
		#endregion
	}
}
