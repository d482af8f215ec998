namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QueryConfig 获取查股悬浮窗配置响应
	/// </summary>
	public sealed class QueryConfigRsp : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 配置字段列表
		/// </summary>
		System.Collections.Generic.List<stConfigFieldMap> vConfigFiledField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryConfigRsp() {
		}
		#region 成员属性
		/// <summary>
		/// 配置字段列表
		/// </summary>
		public System.Collections.Generic.List<stConfigFieldMap> vConfigFiled {
			get {
				return vConfigFiledField;
			}
			set {
				vConfigFiledField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// This list uses tag 10, not 0; ReadFrom must use the same tag or the list is never
			// found.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<stConfigFieldMap>(vConfigFiled, 10);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// Read is not required, so a message without tag 10 leaves the list null on a fresh
			// object.
			vConfigFiled = _is.Read(vConfigFiled, 10, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<stConfigFieldMap>(vConfigFiled, "vConfigFiled");
		}
		#endregion
	}
}
