namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QueryFavorNews 获取自选股资讯请求
	/// </summary>
	public sealed class QueryFavorNewsReq : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 用户
		/// </summary>
		UserInfo stUserInfoField;
		/// <summary>
		/// account id
		/// </summary>
		long iAccountIdField;
		/// <summary>
		/// account将来问题
		/// </summary>
		AccountTicket stAccountTicketField;
		/// <summary>
		/// 返回数据版本号,每次head修改都会发生变化，这里只返回有效字段列表，一般用于版本回退
		/// </summary>
		int iVersionField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryFavorNewsReq() {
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
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// Tag 1 is never used here; the tags go 0, 2, 3, 4, and ReadFrom must use the same
			// numbers.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(stUserInfo, 0);
			// The long account id goes on the wire as an unsigned 32-bit value, so it must fit in
			// 0 to 4294967295.
			_os.WriteUInt32(iAccountId, 2);
			_os.Write(stAccountTicket, 3);
			_os.Write(iVersion, 4);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// Both structs are optional here, unlike in QueryFavorIndReq, so a missing tag 0 or 3
			// leaves them null.
			stUserInfo = _is.Read<UserInfo>(0, false);
			// ReadUInt32 matches the WriteUInt32 at tag 2.
			iAccountId = _is.ReadUInt32(iAccountId, 2, false);
			stAccountTicket = _is.Read<AccountTicket>(3, false);
			iVersion = _is.Read(iVersion, 4, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			_ds.Display(iAccountId, "iAccountId");
			_ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
			_ds.Display(iVersion, "iVersion");
		}
		#endregion
	}
}
