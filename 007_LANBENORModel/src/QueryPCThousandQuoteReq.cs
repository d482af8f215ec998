namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QueryPCThousandQuote 查询千档盘口请求
	/// </summary>
	public sealed class QueryPCThousandQuoteReq : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 证券代码
		/// </summary>
		string sDtSecCodeField = string.Empty;
		/// <summary>
		/// 指定买卖方向（0：不指定方向，1：只返回买方 2：只返回卖方）
		/// </summary>
		int iBsflagField;
		/// <summary>
		/// 是否需要返回委托明细队列
		/// </summary>
		bool bRetDetailQueueField;
		/// <summary>
		/// 返回起始档数位置
		/// </summary>
		int iLevelStartField = 1;
		/// <summary>
		/// 返回截止档数位置
		/// </summary>
		int iLevelEndField = 1;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryPCThousandQuoteReq() {
		}
		#region 成员属性
		/// <summary>
		/// 证券代码
		/// </summary>
		public string sDtSecCode {
			get {
				return sDtSecCodeField;
			}
			set {
				sDtSecCodeField = value;
			}
		}
		/// <summary>
		/// 指定买卖方向（0：不指定方向，1：只返回买方 2：只返回卖方）
		/// </summary>
		public int iBsflag {
			get {
				return iBsflagField;
			}
			set {
				iBsflagField = value;
			}
		}
		/// <summary>
		/// 是否需要返回委托明细队列
		/// </summary>
		public bool bRetDetailQueue {
			get {
				return bRetDetailQueueField;
			}
			set {
				bRetDetailQueueField = value;
			}
		}
		/// <summary>
		/// 返回起始档数位置
		/// </summary>
		public int iLevelStart {
			get {
				return iLevelStartField;
			}
			set {
				iLevelStartField = value;
			}
		}
		/// <summary>
		/// 返回截止档数位置
		/// </summary>
		public int iLevelEnd {
			get {
				return iLevelEndField;
			}
			set {
				iLevelEndField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// Tags 0 to 4 follow field order; iLevelStart and iLevelEnd both default to 1.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(sDtSecCode, 0);
			// iBsflag takes 0 for both sides, 1 for bids only or 2 for asks only.
			_os.Write(iBsflag, 1);
			_os.Write(bRetDetailQueue, 2);
			_os.Write(iLevelStart, 3);
			_os.Write(iLevelEnd, 4);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			sDtSecCode = _is.Read(sDtSecCode, 0, false);
			iBsflag = _is.Read(iBsflag, 1, false);
			// The bool goes through the object overload and is cast back, and that overload
			// returns the passed value when tag 2 is absent.
			bRetDetailQueue = (bool)_is.Read((object)bRetDetailQueue, 2, false);
			// Absent level tags keep the default of 1, so a fresh request asks for level 1 through
			// 1.
			iLevelStart = _is.Read(iLevelStart, 3, false);
			iLevelEnd = _is.Read(iLevelEnd, 4, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(sDtSecCode, "sDtSecCode");
			_ds.Display(iBsflag, "iBsflag");
			_ds.Display(bRetDetailQueue, "bRetDetailQueue");
			_ds.Display(iLevelStart, "iLevelStart");
			_ds.Display(iLevelEnd, "iLevelEnd");
		}
		#endregion
	}
}
