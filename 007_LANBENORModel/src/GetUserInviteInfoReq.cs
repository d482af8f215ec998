using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 获取用户邀请码和已邀请用户数量
	/// </summary>
	public sealed class GetUserInviteInfoReq : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:用户信息</para>
		/// </summary>		
		private UserInfo _stUserInfo;
		/// <summary>
		/// <para>注释:账号信息</para>
		/// </summary>		
		private AccountTicket _stAccountTicket;
	
		public GetUserInviteInfoReq() 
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
		/// <para>注释:账号信息</para>
		/// </summary>
		public AccountTicket stAccountTicket
		{
			get { return _stAccountTicket; }
			set { _stAccountTicket = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Both fields identify the caller, and there is no extra parameter.
			var _os = new ProtocolEncodeStream(es);
			_os.Write(_stUserInfo, 0);
			_os.Write(_stAccountTicket, 1);
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_stUserInfo = _is.Read<UserInfo>(0 , false);
			// Both reads are optional, so a message with only tag 0 still decodes.
			_stAccountTicket = _is.Read<AccountTicket>(1 , false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(_stUserInfo, "stUserInfo");
			_ds.Display<AccountTicket>(_stAccountTicket, "stAccountTicket");
		}

	}
}
