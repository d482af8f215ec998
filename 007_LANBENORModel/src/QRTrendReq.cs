namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QR1Minute 1分钟趋势请求
	/// </summary>
	public sealed class QRTrendReq : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 数据指针：保留参数
		/// </summary>
		byte[] vGuidField;
		/// <summary>
		/// 请求数据类型
		/// </summary>
		int eTrendReqTypeField;
		/// <summary>
		/// 起始序号
		/// </summary>
		int iStartxhField;
		/// <summary>
		/// 请求个数
		/// </summary>
		int iWantnumField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QRTrendReq() {
		}
		#region 成员属性
		/// <summary>
		/// 数据指针：保留参数
		/// </summary>
		public byte[] vGuid {
			get {
				return vGuidField;
			}
			set {
				vGuidField = value;
			}
		}
		/// <summary>
		/// 请求数据类型
		/// </summary>
		public int eTrendReqType {
			get {
				return eTrendReqTypeField;
			}
			set {
				eTrendReqTypeField = value;
			}
		}
		/// <summary>
		/// 起始序号
		/// </summary>
		public int iStartxh {
			get {
				return iStartxhField;
			}
			set {
				iStartxhField = value;
			}
		}
		/// <summary>
		/// 请求个数
		/// </summary>
		public int iWantnum {
			get {
				return iWantnumField;
			}
			set {
				iWantnumField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// Tags 0 to 3 follow field order; renumbering any of them breaks decoding on the other
			// side.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// vGuid has no initializer and may be null here.
			_os.Write(vGuid, 0);
			_os.Write(eTrendReqType, 1);
			_os.Write(iStartxh, 2);
			_os.Write(iWantnum, 3);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// All four fields are optional on read, so an empty message decodes with a null vGuid
			// and three zero ints.
			vGuid = _is.Read(vGuid, 0, false);
			eTrendReqType = _is.Read(eTrendReqType, 1, false);
			iStartxh = _is.Read(iStartxh, 2, false);
			iWantnum = _is.Read(iWantnum, 3, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(vGuid, "vGuid");
			_ds.Display(eTrendReqType, "eTrendReqType");
			_ds.Display(iStartxh, "iStartxh");
			_ds.Display(iWantnum, "iWantnum");
		}
		#endregion
	}
}
