namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// QueryFavorNews 获取自选股资讯响应
	/// </summary>
	public sealed class QueryFavorNewsRsp : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 所有返回数据
		/// </summary>
		FavorList stFavorListField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QueryFavorNewsRsp() {
		}
		#region 成员属性
		/// <summary>
		/// 所有返回数据
		/// </summary>
		public FavorList stFavorList {
			get {
				return stFavorListField;
			}
			set {
				stFavorListField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The whole reply is one FavorList struct at tag 0; it may be null here.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(stFavorList, 0);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// A missing tag 0 leaves stFavorList null.
			stFavorList = _is.Read<FavorList>(0, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<FavorList>(stFavorList, "stFavorList");
		}
		#endregion
	}
}
