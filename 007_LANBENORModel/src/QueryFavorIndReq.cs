namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QueryFavorIndex 获取自选股指标配色请求
	/// </summary>
	public sealed class QueryFavorIndReq : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 用户信息
		/// </summary>
		UserInfo stUserInfoField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryFavorIndReq() {
		}
		#region 成员属性
		/// <summary>
		/// 用户信息
		/// </summary>
		public UserInfo stUserInfo {
			get {
				return stUserInfoField;
			}
			set {
				stUserInfoField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// stUserInfo has no initializer and may be null here.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(stUserInfo, 0);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// This field is read as required (true), unlike the optional fields in the other
			// messages, so tag 0 must be present in the input.
			stUserInfo = _is.Read<UserInfo>(0, true);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, "stUserInfo");
		}
		#endregion
	}
}
