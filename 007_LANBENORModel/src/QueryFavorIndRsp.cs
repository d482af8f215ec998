namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QueryFavorIndex 获取自选股指标配色响应
	/// </summary>
	public sealed class QueryFavorIndRsp : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 指标数据
		/// </summary>
		string sIndiDataField = string.Empty;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryFavorIndRsp() {
		}
		#region 成员属性
		/// <summary>
		/// 指标数据
		/// </summary>
		public string sIndiData {
			get {
				return sIndiDataField;
			}
			set {
				sIndiDataField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The indicator data travels as one string at tag 0.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sIndiData, 0);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// Read as required (true): tag 0 must be present in the input.
			sIndiData = _is.Read(sIndiData, 0, true);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sIndiData, "sIndiData");
		}
		#endregion
	}
}
