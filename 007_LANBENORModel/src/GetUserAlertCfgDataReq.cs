using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 请求获取预警通知配置数据
	/// </summary>
	public sealed class GetUserAlertCfgDataReq : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:用户信息</para>
		/// </summary>		
		private UserInfo _stUserInfo;
		/// <summary>
		/// <para>注释:登录凭证，用于过滤代理访问</para>
		/// <para>如果为空可以调用GetUserAccountTicketForAI接口获取</para>
		/// </summary>		
		private AccountTicket _stAccountTicket;
		/// <summary>
		/// <para>注释:由AccountFodder的AcquireAccountForAI接口返回的AccountId</para>
		/// </summary>		
		private long _iAccountId = 0;
	
		public GetUserAlertCfgDataReq() 
		{
		}
		
		/// <summary>
		/// <para>注释:用户信息</para>
		/// </summary>
		public UserInfo stUserInfo
		{
			get { return _stUserInfo; }
			set { _stUserInfo = value; }
		}
		/// <summary>
		/// <para>注释:登录凭证，用于过滤代理访问</para>
		/// <para>如果为空可以调用GetUserAccountTicketForAI接口获取</para>
		/// </summary>
		public AccountTicket stAccountTicket
		{
			get { return _stAccountTicket; }
			set { _stAccountTicket = value; }
		}
		/// <summary>
		/// <para>注释:由AccountFodder的AcquireAccountForAI接口返回的AccountId</para>
		/// </summary>
		public long iAccountId
		{
			get { return _iAccountId; }
			set { _iAccountId = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Field tags start at 1 here, unlike the other messages in this set, which start at 0.
			// A reader must use the same tags 1 to 3.
			var _os = new ProtocolEncodeStream(es);
			_os.Write(_stUserInfo, 1);
			_os.Write(_stAccountTicket, 2);
			// The long account id goes out through WriteUInt32, so it only round-trips while it
			// fits that encoding. ReadFrom must use ReadUInt32 with the same tag 3.
			_os.WriteUInt32(_iAccountId, 3);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Every field is read as optional (false), so a missing tag leaves the struct reads to
			// the stream's default and the id at its current value.
			_stUserInfo = _is.Read<UserInfo>(1 , false);
			_stAccountTicket = _is.Read<AccountTicket>(2 , false);
			// The current _iAccountId is passed as the fallback, so a message without tag 3 keeps
			// whatever the object already held.
			_iAccountId = _is.ReadUInt32(_iAccountId, 3 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(_stUserInfo, "stUserInfo");
			_ds.Display<AccountTicket>(_stAccountTicket, "stAccountTicket");
			_ds.Display(_iAccountId, "iAccountId");
		}

	}
}
