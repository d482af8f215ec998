namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// qube浏览器lbs获取经纬度返回
	/// </summary>
	public sealed class QubeBrowserLbsRsp : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 纬度
		/// </summary>
		double iLatField;
		/// <summary>
		/// 经度
		/// </summary>
		double iLonField;
		/// <summary>
		/// 精度
		/// </summary>
		double iAccuracyField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QubeBrowserLbsRsp() {
		}
		#region 成员属性
		/// <summary>
		/// 纬度
		/// </summary>
		public double iLat {
			get {
				return iLatField;
			}
			set {
				iLatField = value;
			}
		}
		/// <summary>
		/// 经度
		/// </summary>
		public double iLon {
			get {
				return iLonField;
			}
			set {
				iLonField = value;
			}
		}
		/// <summary>
		/// 精度
		/// </summary>
		public double iAccuracy {
			get {
				return iAccuracyField;
			}
			set {
				iAccuracyField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The three doubles use tags 0 to 2; despite the i prefix they are encoded as doubles,
			// and ReadFrom must match.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(iLat, 0);
			_os.Write(iLon, 1);
			_os.Write(iAccuracy, 2);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// Missing tags leave 0.0 for latitude, longitude and accuracy on a fresh object.
			iLat = _is.Read(iLat, 0, false);
			iLon = _is.Read(iLon, 1, false);
			iAccuracy = _is.Read(iAccuracy, 2, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iLat, "iLat");
			_ds.Display(iLon, "iLon");
			_ds.Display(iAccuracy, "iAccuracy");
		}
		#endregion
	}
}
