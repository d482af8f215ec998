using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 通过Code获取用户基础信息
	/// </summary>
	public sealed class GetUserInfoByCodeReq : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:平台分配的AppID</para>
		/// </summary>		
		private string _sAppID = "";
		/// <summary>
		/// <para>注释:平台分配的AppSecret</para>
		/// </summary>		
		private string _sAppSecret = "";
		/// <summary>
		/// <para>注释:授权码，通过打开网页向平台获取</para>
		/// </summary>		
		private string _sCode = "";
		/// <summary>
		/// <para>注释:业务类型，用于识别调用哪个业务发出的授权, 缺失会影响 AccessToken的获取</para>
		/// </summary>		
		private int _iType = 0;
		/// <summary>
		/// <para>注释:验证重定向，用于确保Code由本服务发起</para>
		/// </summary>		
		private string _sRedirectUri = "";
		/// <summary>
		/// <para>注释:授权类型</para>
		/// </summary>		
		private int _iCodeType = 0;
		/// <summary>
		/// <para>注释:授权有效时间</para>
		/// </summary>		
		private long _lExpireIn = 0;
		/// <summary>
		/// <para>注释:用户的OpenID，在客户端拿到WX授权后可以直接获取，获取到之后不需要再去请求平台的WX服务</para>
		/// </summary>		
		private string _sOpenId = "";
	
		public GetUserInfoByCodeReq() 
		{
		}
		
		/// <summary>
		/// <para>注释:平台分配的AppID</para>
		/// </summary>
		public string sAppID
		{
			get { return _sAppID; }
			set { _sAppID = value; }
		}
		/// <summary>
		/// <para>注释:平台分配的AppSecret</para>
		/// </summary>
		public string sAppSecret
		{
			get { return _sAppSecret; }
			set { _sAppSecret = value; }
		}
		/// <summary>
		/// <para>注释:授权码，通过打开网页向平台获取</para>
		/// </summary>
		public string sCode
		{
			get { return _sCode; }
			set { _sCode = value; }
		}
		/// <summary>
		/// <para>注释:业务类型，用于识别调用哪个业务发出的授权, 缺失会影响 AccessToken的获取</para>
		/// </summary>
		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}
		/// <summary>
		/// <para>注释:验证重定向，用于确保Code由本服务发起</para>
		/// </summary>
		public string sRedirectUri
		{
			get { return _sRedirectUri; }
			set { _sRedirectUri = value; }
		}
		/// <summary>
		/// <para>注释:授权类型</para>
		/// </summary>
		public int iCodeType
		{
			get { return _iCodeType; }
			set { _iCodeType = value; }
		}
		/// <summary>
		/// <para>注释:授权有效时间</para>
		/// </summary>
		public long lExpireIn
		{
			get { return _lExpireIn; }
			set { _lExpireIn = value; }
		}
		/// <summary>
		/// <para>注释:用户的OpenID，在客户端拿到WX授权后可以直接获取，获取到之后不需要再去请求平台的WX服务</para>
		/// </summary>
		public string sOpenId
		{
			get { return _sOpenId; }
			set { _sOpenId = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Tags 0 to 7 follow field order, and ReadFrom must mirror every tag and type,
			// including the long at tag 6.
			var _os = new ProtocolEncodeStream(es);
			_os.Write(_sAppID, 0);;
			// The app secret is written into the message as a plain field.
			_os.Write(_sAppSecret, 1);;
			_os.Write(_sCode, 2);;
			// The business type defaults to 0. The existing note says that leaving it unset
			// affects getting the access token.
			_os.Write(_iType, 3);;
			_os.Write(_sRedirectUri, 4);;
			_os.Write(_iCodeType, 5);;
			// The expiry is a long, and its unit is not stated here.
			_os.Write(_lExpireIn, 6);;
			// If the client already has the OpenID, filling it in here means the platform's WX
			// service does not need to be asked again.
			_os.Write(_sOpenId, 7);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_sAppID = _is.Read(_sAppID, 0 , false);;
			_sAppSecret = _is.Read(_sAppSecret, 1 , false);;
			_sCode = _is.Read(_sCode, 2 , false);;
			_iType = _is.Read(_iType, 3 , false);;
			_sRedirectUri = _is.Read(_sRedirectUri, 4 , false);;
			_iCodeType = _is.Read(_iCodeType, 5 , false);;
			_lExpireIn = _is.Read(_lExpireIn, 6 , false);;
			_sOpenId = _is.Read(_sOpenId, 7 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_sAppID, "sAppID");
			// Display prints the secret along with every other field.
			_ds.Display(_sAppSecret, "sAppSecret");
			_ds.Display(_sCode, "sCode");
			_ds.Display(_iType, "iType");
			_ds.Display(_sRedirectUri, "sRedirectUri");
			_ds.Display(_iCodeType, "iCodeType");
			_ds.Display(_lExpireIn, "lExpireIn");
			_ds.Display(_sOpenId, "sOpenId");
		}

	}
}
