namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QueryConfig 获取查股悬浮窗配置请求
	/// </summary>
	public sealed class QueryConfigReq : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 帐号ID
		/// </summary>
		string accountIdField = string.Empty;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryConfigReq() {
		}
		#region 成员属性
		/// <summary>
		/// 帐号ID
		/// </summary>
		public string accountId {
			get {
				return accountIdField;
			}
			set {
				accountIdField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// accountId is sent as a string at tag 0, unlike the long account ids in other
			// messages.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(accountId, 0);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// An absent tag 0 keeps the empty-string default.
			accountId = _is.Read(accountId, 0, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(accountId, "accountId");
		}
		#endregion
	}
}
