namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QREm 1m 趋势返回
	/// </summary>
	public sealed class QRTrendRsp : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 量比数据列表
		/// </summary>
		System.Collections.Generic.List<QRDes> vMarketQRTrendField;
		/// <summary>
		/// 日期
		/// </summary>
		int iMarketDateField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QRTrendRsp() {
		}
		#region 成员属性
		/// <summary>
		/// 量比数据列表
		/// </summary>
		public System.Collections.Generic.List<QRDes> vMarketQRTrend {
			get {
				return vMarketQRTrendField;
			}
			set {
				vMarketQRTrendField = value;
			}
		}
		/// <summary>
		/// 日期
		/// </summary>
		public int iMarketDate {
			get {
				return iMarketDateField;
			}
			set {
				iMarketDateField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The list goes at tag 0 and the date at tag 1; ReadFrom reads them in the same order
			// and tags.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write<QRDes>(vMarketQRTrend, 0);
			_os.Write(iMarketDate, 1);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// A missing tag 0 leaves the list null on a new object.
			vMarketQRTrend = _is.Read(vMarketQRTrend, 0, false);
			iMarketDate = _is.Read(iMarketDate, 1, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<QRDes>(vMarketQRTrend, "vMarketQRTrend");
			_ds.Display(iMarketDate, "iMarketDate");
		}
		#endregion
	}
}
