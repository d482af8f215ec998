namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// 根据相关字段查找相关股票基本信息响应
	/// </summary>
	public sealed class QueryByNameRsp : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 返回
		/// </summary>
		System.Collections.Generic.List<QueryResult> vQueryResultsField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryByNameRsp() {
		}
		#region 成员属性
		/// <summary>
		/// 返回
		/// </summary>
		public System.Collections.Generic.List<QueryResult> vQueryResults {
			get {
				return vQueryResultsField;
			}
			set {
				vQueryResultsField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The result list has no initializer and may be null here.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<QueryResult>(vQueryResults, 0);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// A missing tag 0 leaves vQueryResults null on a fresh object.
			vQueryResults = _is.Read(vQueryResults, 0, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<QueryResult>(vQueryResults, "vQueryResults");
		}
		#endregion
	}
}
