namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// 根据相关字段查找相关股票基本信息请求
	/// </summary>
	public sealed class QueryByNameReq : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 关键字蕞
		/// </summary>
		System.Collections.Generic.List<string> vNamesField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryByNameReq() {
		}
		#region 成员属性
		/// <summary>
		/// 关键字蕞
		/// </summary>
		public System.Collections.Generic.List<string> vNames {
			get {
				return vNamesField;
			}
			set {
				vNamesField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The name list goes at tag 0; it has no initializer, so it may be null here.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<string>(vNames, 0);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// A reply without tag 0 keeps a null list on a fresh object.
			vNames = _is.Read(vNames, 0, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<string>(vNames, "vNames");
		}
		#endregion
	}
}
