namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QRR5Days 获取最近5日量比响应
	/// </summary>
	public sealed class QRR5DaysRsp : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 当日分钟
		/// </summary>
		System.Collections.Generic.List<QRRTrend> vQRRTrendField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QRR5DaysRsp() {
		}
		#region 成员属性
		/// <summary>
		/// 当日分钟
		/// </summary>
		public System.Collections.Generic.List<QRRTrend> vQRRTrend {
			get {
				return vQRRTrendField;
			}
			set {
				vQRRTrendField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The list field has no initializer, so it stays null unless ReadFrom or a caller sets
			// it.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<QRRTrend>(vQRRTrend, 0);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// The current list is passed in as the default to return when tag 0 is absent, and it
			// is null on a new object.
			vQRRTrend = _is.Read(vQRRTrend, 0, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<QRRTrend>(vQRRTrend, "vQRRTrend");
		}
		#endregion
	}
}
