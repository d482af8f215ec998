namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// 分钟量比
	/// </summary>
	public sealed class QRRDesc : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 0~480
		/// </summary>
		int iMinField;
		/// <summary>
		/// 当前量比
		/// </summary>
		float fQRRField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QRRDesc() {
		}
		#region 成员属性
		/// <summary>
		/// 0~480
		/// </summary>
		public int iMin {
			get {
				return iMinField;
			}
			set {
				iMinField = value;
			}
		}
		/// <summary>
		/// 当前量比
		/// </summary>
		public float fQRR {
			get {
				return fQRRField;
			}
			set {
				fQRRField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// iMin is written at tag 0 and fQRR at tag 1; ReadFrom must read the same tags with
			// the same types.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iMin, 0);
			_os.Write(fQRR, 1);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// Both fields are optional; a missing tag leaves zero for iMin and 0.0 for fQRR on a
			// fresh object.
			iMin = _is.Read(iMin, 0, false);
			fQRR = _is.Read(fQRR, 1, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iMin, "iMin");
			_ds.Display(fQRR, "fQRR");
		}
		#endregion
	}
}
