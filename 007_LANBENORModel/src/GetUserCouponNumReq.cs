using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 获取优惠券数量
	/// </summary>
	public sealed class GetUserCouponNumReq : ProtocolStruct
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
		/// <para>注释:优惠券状态,0未使用1已使用2无效3所有</para>
		/// </summary>		
		private int _iCouponStatus = 2;
	
		public GetUserCouponNumReq() 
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
		/// <para>注释:优惠券状态,0未使用1已使用2无效3所有</para>
		/// </summary>
		public int iCouponStatus
		{
			get { return _iCouponStatus; }
			set { _iCouponStatus = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Tags 0 to 2 must match ReadFrom. The status value itself is not checked against the
			// range 0 to 3.
			var _os = new ProtocolEncodeStream(es);
			_os.Write(_stUserInfo, 0);
			_os.Write(_stAccountTicket, 1);
			_os.Write(_iCouponStatus, 2);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_stUserInfo = _is.Read<UserInfo>(0 , false);
			_stAccountTicket = _is.Read<AccountTicket>(1 , false);
			// A missing tag 2 leaves the default of 2 in place, not 0.
			_iCouponStatus = _is.Read(_iCouponStatus, 2 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(_stUserInfo, "stUserInfo");
			_ds.Display<AccountTicket>(_stAccountTicket, "stAccountTicket");
			_ds.Display(_iCouponStatus, "iCouponStatus");
		}

	}
}
