namespace LANBENOR.Model {
	using Tup = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, byte[]>>;
	using LANBENOR.Core.Protocol;

	/// <summary>
	/// 成功反回后 根据该文档 解析 获得需要的openid
	/// http://wiki.open.qq.com/wiki/website/用户QQ登录之OauthAPI文档
	/// </summary>
	public sealed class QqJsonOpenIdRsp : ProtocolStruct {
		#region 成员变量
		/// <summary>
		/// 申请qq登陆成功后，分配给应用的appid。
		/// </summary>
		string client_idField = string.Empty;
		/// <summary>
		/// 如果用户成功登录，会返回一个openid。openid是此网站上唯一对应用户身份的标识，
		/// </summary>
		string openidField = string.Empty;
		/// <summary>
		/// 同一用户，对同一个微信开放平台下的不同应用，unionid是相同的。用户须先获得QQ授权
		/// </summary>
		string unionidField = string.Empty;
		#endregion
		/// <summary>
		/// 构造函数
		/// </summary>
		public QqJsonOpenIdRsp() {
		}
		#region 成员属性
		/// <summary>
		/// 申请qq登陆成功后，分配给应用的appid。
		/// </summary>
		public string client_id {
			get {
				return client_idField;
			}
			set {
				client_idField = value;
			}
		}
		/// <summary>
		/// 如果用户成功登录，会返回一个openid。openid是此网站上唯一对应用户身份的标识，
		/// </summary>
		public string openid {
			get {
				return openidField;
			}
			set {
				openidField = value;
			}
		}
		/// <summary>
		/// 同一用户，对同一个微信开放平台下的不同应用，unionid是相同的。用户须先获得QQ授权
		/// </summary>
		public string unionid {
			get {
				return unionidField;
			}
			set {
				unionidField = value;
			}
		}
		#endregion
		#region 方法
		/// <summary>
		/// 对象写入
		/// </summary>
		/// <param name="es">输出stream</param>
		public override void WriteTo(ProtocolEncodeStream es) {
			// The three identifiers take tags 0, 1 and 2 in field order.
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(client_id, 0);
			_os.Write(openid, 1);
			_os.Write(unionid, 2);
		}
		/// <summary>
		/// 对象读出
		/// </summary>
		/// <param name="_is">解析stream</param>
		public override void ReadFrom(ProtocolDecodeStream _is) {
			// All three are optional, so a missing tag keeps the empty-string default.
			client_id = _is.Read(client_id, 0, false);
			openid = _is.Read(openid, 1, false);
			unionid = _is.Read(unionid, 2, false);
		}
		/// <summary>
		/// 对象可视化
		/// </summary>
		/// <param name="_os">可视化</param>
		/// <param name="_level">层级</param>
		public override void Display(System.Text.StringBuilder _os, int _level) {
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(client_id, "client_id");
			_ds.Display(openid, "openid");
			_ds.Display(unionid, "unionid");
		}
		#endregion
	}
}
