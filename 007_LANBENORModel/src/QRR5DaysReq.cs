namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QRR5Days 获取最近5日量比请求
	/// </summary>
	public sealed class QRR5DaysReq : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 证券代码
		/// </summary>
		string sSecCodeField = string.Empty;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QRR5DaysReq() {
		}
		#region 成员属性
		/// <summary>
		/// 证券代码
		/// </summary>
		public string sSecCode {
			get {
				return sSecCodeField;
			}
			set {
				sSecCodeField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The tag must match the one ReadFrom uses, 0, or the security code is lost on the
			// other side.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sSecCode, 0);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// Passing false lets a message without tag 0 decode, and the code then keeps its
			// current value, empty by default.
			sSecCode = _is.Read(sSecCode, 0, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sSecCode, "sSecCode");
		}
		#endregion
	}
}
