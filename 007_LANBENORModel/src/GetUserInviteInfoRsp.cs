using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 返回用户邀请信息
	/// </summary>
	public sealed class GetUserInviteInfoRsp : ProtocolStruct
	{
		/// <summary>
		/// <para>注释:完全解禁需要邀请个数</para>
		/// </summary>		
		private int _iFullUnlockNeedInvite = 0;
		/// <summary>
		/// <para>注释:部分解禁需要邀请个数</para>
		/// </summary>		
		private int _iPartUnlockNeedInvite = 0;
		/// <summary>
		/// <para>注释:已邀请个数</para>
		/// </summary>		
		private int _iInviteAlready = 0;
		/// <summary>
		/// <para>注释:解禁状态(0表示未解禁  1部分解禁 5完全解禁)</para>
		/// </summary>		
		private int _iUnlockStatus = 0;
		/// <summary>
		/// <para>注释:邀请码</para>
		/// </summary>		
		private string _sInvitePass = "";
		/// <summary>
		/// <para>注释:解鲜活剩余天数</para>
		/// </summary>		
		private int _iLeftDays = 0;
		/// <summary>
		/// <para>注释:首次登录日期</para>
		/// </summary>		
		private int _iFirstLoginTime = 0;
	
		public GetUserInviteInfoRsp() 
		{
		}
		
		/// <summary>
		/// <para>注释:完全解禁需要邀请个数</para>
		/// </summary>
		public int iFullUnlockNeedInvite
		{
			get { return _iFullUnlockNeedInvite; }
			set { _iFullUnlockNeedInvite = value; }
		}
		/// <summary>
		/// <para>注释:部分解禁需要邀请个数</para>
		/// </summary>
		public int iPartUnlockNeedInvite
		{
			get { return _iPartUnlockNeedInvite; }
			set { _iPartUnlockNeedInvite = value; }
		}
		/// <summary>
		/// <para>注释:已邀请个数</para>
		/// </summary>
		public int iInviteAlready
		{
			get { return _iInviteAlready; }
			set { _iInviteAlready = value; }
		}
		/// <summary>
		/// <para>注释:解禁状态(0表示未解禁  1部分解禁 5完全解禁)</para>
		/// </summary>
		public int iUnlockStatus
		{
			get { return _iUnlockStatus; }
			set { _iUnlockStatus = value; }
		}
		/// <summary>
		/// <para>注释:邀请码</para>
		/// </summary>
		public string sInvitePass
		{
			get { return _sInvitePass; }
			set { _sInvitePass = value; }
		}
		/// <summary>
		/// <para>注释:解鲜活剩余天数</para>
		/// </summary>
		public int iLeftDays
		{
			get { return _iLeftDays; }
			set { _iLeftDays = value; }
		}
		/// <summary>
		/// <para>注释:首次登录日期</para>
		/// </summary>
		public int iFirstLoginTime
		{
			get { return _iFirstLoginTime; }
			set { _iFirstLoginTime = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Seven ints and one string use tags 0 to 6, and ReadFrom must match them.
			var _os = new ProtocolEncodeStream(es);
			_os.Write(_iFullUnlockNeedInvite, 0);;
			_os.Write(_iPartUnlockNeedInvite, 1);;
			_os.Write(_iInviteAlready, 2);;
			// Unlock status values are 0 for locked, 1 for partly unlocked and 5 for fully
			// unlocked. Values 2 to 4 are unused.
			_os.Write(_iUnlockStatus, 3);;
			_os.Write(_sInvitePass, 4);;
			_os.Write(_iLeftDays, 5);;
			// The first-login date is carried in an int.
			_os.Write(_iFirstLoginTime, 6);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_iFullUnlockNeedInvite = _is.Read(_iFullUnlockNeedInvite, 0 , false);;
			_iPartUnlockNeedInvite = _is.Read(_iPartUnlockNeedInvite, 1 , false);;
			_iInviteAlready = _is.Read(_iInviteAlready, 2 , false);;
			// An absent status tag leaves 0, which reads as not unlocked.
			_iUnlockStatus = _is.Read(_iUnlockStatus, 3 , false);;
			_sInvitePass = _is.Read(_sInvitePass, 4 , false);;
			// An absent days tag leaves 0.
			_iLeftDays = _is.Read(_iLeftDays, 5 , false);;
			_iFirstLoginTime = _is.Read(_iFirstLoginTime, 6 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(_iFullUnlockNeedInvite, "iFullUnlockNeedInvite");
			_ds.Display(_iPartUnlockNeedInvite, "iPartUnlockNeedInvite");
			_ds.Display(_iInviteAlready, "iInviteAlready");
			_ds.Display(_iUnlockStatus, "iUnlockStatus");
			_ds.Display(_sInvitePass, "sInvitePass");
			_ds.Display(_iLeftDays, "iLeftDays");
			_ds.Display(_iFirstLoginTime, "iFirstLoginTime");
		}

	}
}
