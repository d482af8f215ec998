using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 获取用户评测结果
	/// </summary>
	public sealed class GetUserEvalResultReq : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:用户信息</para>
		/// </summary>		
		private UserInfo _stUserInfo;
		/// <summary>
		/// <para>注释:账号信息</para>
		/// </summary>		
		private AccountTicket _stAccountTicket;
		/// <summary>
		/// <para>注释:评测类型，1-超级解禁评测</para>
		/// </summary>		
		private int _iEvalType = 0;
	
		public GetUserEvalResultReq() 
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
		/// <para>注释:评测类型，1-超级解禁评测</para>
		/// </summary>
		public int iEvalType
		{
			get { return _iEvalType; }
			set { _iEvalType = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Tags 0 to 2 line up with ReadFrom. Type 1 is the only evaluation type listed.
			var _os = new ProtocolEncodeStream(es);
			_os.Write(_stUserInfo, 0);
			_os.Write(_stAccountTicket, 1);
			_os.Write(_iEvalType, 2);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_stUserInfo = _is.Read<UserInfo>(0 , false);
			_stAccountTicket = _is.Read<AccountTicket>(1 , false);
			// If the type tag is missing, the field keeps its prior value, 0 on a new object,
			// which is not a listed type.
			_iEvalType = _is.Read(_iEvalType, 2 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(_stUserInfo, "stUserInfo");
			_ds.Display<AccountTicket>(_stAccountTicket, "stAccountTicket");
			_ds.Display(_iEvalType, "iEvalType");
		}

	}
}
