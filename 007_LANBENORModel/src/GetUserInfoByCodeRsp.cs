using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 返回用户基础信息
	/// </summary>
	public sealed class GetUserInfoByCodeRsp : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:用户基础信息</para>
		/// </summary>		
		private WXUserBaseInfo _stBaseInfo;
		/// <summary>
		/// <para>注释:expire_in 属性值</para>
		/// </summary>		
		private long _lExpireIn = 0;
		/// <summary>
		/// <para>注释:代金访问WX的凭证，用于客户端获取用户的WX基础信息，也可以通过此凭证获取在WX的支付记录</para>
		/// </summary>		
		private string _sAccessToken = "";
	
		public GetUserInfoByCodeRsp() 
		{
		}
		
		/// <summary>
		/// <para>注释:用户基础信息</para>
		/// </summary>
		public WXUserBaseInfo stBaseInfo
		{
			get { return _stBaseInfo; }
			set { _stBaseInfo = value; }
		}
		/// <summary>
		/// <para>注释:expire_in 属性值</para>
		/// </summary>
		public long lExpireIn
		{
			get { return _lExpireIn; }
			set { _lExpireIn = value; }
		}
		/// <summary>
		/// <para>注释:代金访问WX的凭证，用于客户端获取用户的WX基础信息，也可以通过此凭证获取在WX的支付记录</para>
		/// </summary>
		public string sAccessToken
		{
			get { return _sAccessToken; }
			set { _sAccessToken = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// The base info struct, expiry and access token use tags 0 to 2, and the reader must
			// keep the same order.
			var _os = new ProtocolEncodeStream(es);
			_os.Write(_stBaseInfo, 0);
			_os.Write(_lExpireIn, 1);;
			// The access token can be used to reach the user's WX data, including payment records.
			_os.Write(_sAccessToken, 2);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_stBaseInfo = _is.Read<WXUserBaseInfo>(0 , false);
			// A missing expiry leaves the field at 0.
			_lExpireIn = _is.Read(_lExpireIn, 1 , false);;
			_sAccessToken = _is.Read(_sAccessToken, 2 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<WXUserBaseInfo>(_stBaseInfo, "stBaseInfo");
			_ds.Display(_lExpireIn, "lExpireIn");
			// Display writes the access token out in full.
			_ds.Display(_sAccessToken, "sAccessToken");
		}

	}
}
