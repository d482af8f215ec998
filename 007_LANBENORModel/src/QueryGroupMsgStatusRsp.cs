namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// 判断某条群消息是否能发送
	/// </summary>
	public sealed class QueryGroupMsgStatusRsp : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 客户端应用ID 请求给客户端,请求可以发送
		/// </summary>
		string sMsgStatusField = string.Empty;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryGroupMsgStatusRsp() {
		}
		#region 成员属性
		/// <summary>
		/// 客户端应用ID 请求给客户端,请求可以发送
		/// </summary>
		public string sMsgStatus {
			get {
				return sMsgStatusField;
			}
			set {
				sMsgStatusField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The only field uses tag 1, not 0; ReadFrom reads tag 1 as well.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sMsgStatus, 1);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// A missing tag 1 keeps the empty-string default.
			sMsgStatus = _is.Read(sMsgStatus, 1, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sMsgStatus, "sMsgStatus");
		}
		#endregion
	}
}
