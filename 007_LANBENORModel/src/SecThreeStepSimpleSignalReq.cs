/*
 * Asks, on behalf of a user, for simple buy-point signals for one security code, with a wanted
 * count and a begin and end date. The five fields go out and come back with tags 0 to 4, UserInfo
 * first, and WriteTo, ReadFrom and Display all keep that order. SecUniverseSimpleSignalReq has the
 * same layout, but it is a separate type, so changes to one do not reach the other.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	/// 三度买点简易信号请求
	/// </summary>
	public sealed class SecThreeStepSimpleSignalReq : ProtocolStruct
	{
		/// <summary>
		/// m_stUserInfo has no initializer, so it holds its type's default until set or read. The
		/// code string starts empty and the ints start at zero.
		/// </summary>
		private UserInfo m_stUserInfo;	/// <summary>
		/// 用户信息
		/// </summary>

		private string m_sSecCode = string.Empty;	/// <summary>
		/// 证券代码
		/// </summary>

		private int m_iWantNum;	/// <summary>
		/// 期望数量
		/// </summary>

		private int m_iBegDate;	/// <summary>
		/// 起始信号时间(超过当前时间便是最新信号)
		/// </summary>

		private int m_iEndDate;	/// <summary>
		/// 结束信号时间(目标是最新三个月)
		/// </summary>


		public SecThreeStepSimpleSignalReq()
		{
		}

		// Properties

		public UserInfo stUserInfo
		{
			get { return this.m_stUserInfo;	}
			set {  this.m_stUserInfo = value; }
		}

		// Properties

		public string sSecCode
		{
			get { return this.m_sSecCode;	}
			set {  this.m_sSecCode = value; }
		}

		// Properties

		public int iWantNum
		{
			get { return this.m_iWantNum;	}
			set {  this.m_iWantNum = value; }
		}

		// Properties

		public int iBegDate
		{
			get { return this.m_iBegDate;	}
			set {  this.m_iBegDate = value; }
		}

		// Properties

		public int iEndDate
		{
			get { return this.m_iEndDate;	}
			set {  this.m_iEndDate = value; }
		}


		/// <summary>
		/// Writes the nested UserInfo first as tag 0, then the code, the count and the two dates in
		/// tag order.
		/// </summary>
		public override void WriteTo( ProtocolEncodeStream es )
		{
			ProtocolEncodeStream	writer = new ProtocolEncodeStream(es);

				writer.Write( this.m_stUserInfo, 0 );
				writer.Write( this.m_sSecCode, 1 );
				writer.Write( this.m_iWantNum, 2 );
				writer.Write( this.m_iBegDate, 3 );
				writer.Write( this.m_iEndDate, 4 );
		}

		/// <summary>
		/// UserInfo is read with the generic Read&lt;UserInfo&gt;, which takes no current value.
		/// The other reads pass the field's present value along with the tag.
		/// </summary>
		public override void ReadFrom( ProtocolDecodeStream _is )
		{
			this.m_stUserInfo = _is.Read<UserInfo>( 0, false);
			this.m_sSecCode = _is.Read( this.m_sSecCode,  1, false);
			// The count and both dates are plain ints stored as read; no range check is made here,
			// so a zero arrives as zero.
			this.m_iWantNum = _is.Read( this.m_iWantNum,  2, false);
			this.m_iBegDate = _is.Read( this.m_iBegDate,  3, false);
			this.m_iEndDate = _is.Read( this.m_iEndDate,  4, false);
		}


		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _disp = new ProtocolDisplayer(_os,_level);

				_disp.Display(this.m_stUserInfo, "stUserInfo");
				_disp.Display(this.m_sSecCode, "sSecCode");
				_disp.Display(this.m_iWantNum, "iWantNum");
				_disp.Display(this.m_iBegDate, "iBegDate");
				_disp.Display(this.m_iEndDate, "iEndDate");
		}

	}
}
