namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// 获取qq帐号获取微信id结构体
	/// </summary>
	public sealed class QqIdIndexValue : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 帐号
		/// </summary>
		long iAccountIdField;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QqIdIndexValue() {
		}
		#region 成员属性
		/// <summary>
		/// 帐号
		/// </summary>
		public long iAccountId {
			get {
				return iAccountIdField;
			}
			set {
				iAccountIdField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// iAccountId is a long in memory but goes on the wire as an unsigned 32-bit value, so
			// it must fit in 0 to 4294967295.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.WriteUInt32(iAccountId, 0);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// ReadUInt32 is the counterpart of WriteUInt32 above; reading with plain Read would
			// not match the encoding.
			iAccountId = _is.ReadUInt32(iAccountId, 0, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iAccountId, "iAccountId");
		}
		#endregion
	}
}
