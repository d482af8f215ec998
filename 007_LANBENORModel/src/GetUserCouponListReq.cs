using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 获取优惠券列表
	/// </summary>
	public sealed class GetUserCouponListReq : ProtocolStruct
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
		private int _iCouponStatus = 0;
		/// <summary>
		/// <para>注释:来源(1-首页；2-超级解禁窗口）</para>
		/// </summary>		
		private int _iReqType = 0;
		/// <summary>
		/// <para>注释:活动名称</para>
		/// </summary>		
		private string _sActName = "";
	
		public GetUserCouponListReq() 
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
		/// <para>注释:来源(1-首页；2-超级解禁窗口）</para>
		/// </summary>
		public int iReqType
		{
			get { return _iReqType; }
			set { _iReqType = value; }
		}
		/// <summary>
		/// <para>注释:活动名称</para>
		/// </summary>
		public string sActName
		{
			get { return _sActName; }
			set { _sActName = value; }
		}

        /// <summary>
		/// COde relative to ICode interface
		/// </summary>
		/// <param name="es">Stream for encoding</param>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Tags 0 to 4 follow field order. WriteTo and ReadFrom must keep the same tag for each
			// field, or values land in the wrong members.
			var _os = new ProtocolEncodeStream(es);
			_os.Write(_stUserInfo, 0);
			_os.Write(_stAccountTicket, 1);
			// Status uses 0 for unused, 1 for used, 2 for invalid and 3 for all. The default 0
			// asks only for unused coupons.
			_os.Write(_iCouponStatus, 2);;
			// Zero is not one of the listed sources (1 or 2), so a request left at its default
			// names no source.
			_os.Write(_iReqType, 3);;
			// The activity name defaults to an empty string rather than null, so it is written
			// even when unset.
			_os.Write(_sActName, 4);;
		}

        /// <summary>
		/// Decode relative to ICode interface
		/// </summary>
		/// <param name="_is">Stream for decoding</param>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_stUserInfo = _is.Read<UserInfo>(0 , false);
			_stAccountTicket = _is.Read<AccountTicket>(1 , false);
			// Optional reads keep the field's current value when a tag is absent, so defaults
			// survive a short message.
			_iCouponStatus = _is.Read(_iCouponStatus, 2 , false);;
			_iReqType = _is.Read(_iReqType, 3 , false);;
			_sActName = _is.Read(_sActName, 4 , false);;
		}

		public override void Display(StringBuilder _os, int _level)
		{
			var _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(_stUserInfo, "stUserInfo");
			_ds.Display<AccountTicket>(_stAccountTicket, "stAccountTicket");
			_ds.Display(_iCouponStatus, "iCouponStatus");
			_ds.Display(_iReqType, "iReqType");
			_ds.Display(_sActName, "sActName");
		}

	}
}
