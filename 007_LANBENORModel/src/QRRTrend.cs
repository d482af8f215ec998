namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// 单日量比走势
	/// </summary>
	public sealed class QRRTrend : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 日期
		/// </summary>
		int iDateField;
		/// <summary>
		/// 量比列表
		/// </summary>
		System.Collections.Generic.List<QRRDesc> vQRRDescField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QRRTrend() {
		}
		#region 成员属性
		/// <summary>
		/// 日期
		/// </summary>
		public int iDate {
			get {
				return iDateField;
			}
			set {
				iDateField = value;
			}
		}
		/// <summary>
		/// 量比列表
		/// </summary>
		public System.Collections.Generic.List<QRRDesc> vQRRDesc {
			get {
				return vQRRDescField;
			}
			set {
				vQRRDescField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// Each day carries its date at tag 0 and its QRRDesc list at tag 1, matching ReadFrom
			// below.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iDate, 0);
			_os.Write<QRRDesc>(vQRRDesc, 1);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			iDate = _is.Read(iDate, 0, false);
			// vQRRDesc has no initializer, so a day without tag 1 keeps a null list on a fresh
			// object.
			vQRRDesc = _is.Read(vQRRDesc, 1, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iDate, "iDate");
			_ds.Display<QRRDesc>(vQRRDesc, "vQRRDesc");
		}
		#endregion
	}
}
