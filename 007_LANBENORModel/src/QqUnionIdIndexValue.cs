namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// 获取唯一js id 跟 open级别id
	/// 特别说明 只有同一个开发平台（指生成qq链接）下的多个应用中才可以用
	/// </summary>
	public sealed class QqUnionIdIndexValue : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 帐号
		/// </summary>
		string sQqOpenIdField = string.Empty;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QqUnionIdIndexValue() {
		}
		#region 成员属性
		/// <summary>
		/// 帐号
		/// </summary>
		public string sQqOpenId {
			get {
				return sQqOpenIdField;
			}
			set {
				sQqOpenIdField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// Only the open id is carried, at tag 0.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sQqOpenId, 0);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// An absent tag 0 leaves the empty-string default.
			sQqOpenId = _is.Read(sQqOpenId, 0, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sQqOpenId, "sQqOpenId");
		}
		#endregion
	}
}
