namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QueryGroupMsgStatus 判断某条群消息是否能发送
	/// </summary>
	public sealed class QueryGroupMsgStatusReq : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 客户端应用ID 配置
		/// </summary>
		string sAppIDField = string.Empty;
		/// <summary>
		/// 消息ID
		/// </summary>
		string sMsgIDField = string.Empty;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryGroupMsgStatusReq() {
		}
		#region 成员属性
		/// <summary>
		/// 客户端应用ID 配置
		/// </summary>
		public string sAppID {
			get {
				return sAppIDField;
			}
			set {
				sAppIDField = value;
			}
		}
		/// <summary>
		/// 消息ID
		/// </summary>
		public string sMsgID {
			get {
				return sMsgIDField;
			}
			set {
				sMsgIDField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The application id and message id take tags 0 and 1.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sAppID, 0);
			_os.Write(sMsgID, 1);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// Both are optional and keep their empty-string defaults when absent.
			sAppID = _is.Read(sAppID, 0, false);
			sMsgID = _is.Read(sMsgID, 1, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sAppID, "sAppID");
			_ds.Display(sMsgID, "sMsgID");
		}
		#endregion
	}
}
