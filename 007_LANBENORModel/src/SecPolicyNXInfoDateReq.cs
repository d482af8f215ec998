/*
 * Carries a request made of a UserInfo, an int date, a wanted count and two sort settings, and
 * moves it to and from a tagged protocol stream. WriteTo emits the five fields under tags 0
 * through 4, ReadFrom reads the same tags back in the same order, and Display prints each field
 * under its property name.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class SecPolicyNXInfoDateReq : ProtocolStruct
	{
		/// <summary>
		/// Starts null; ReadFrom replaces it with whatever Read&lt;UserInfo&gt; returns for tag 0.
		/// </summary>
		private UserInfo userInfo;

		private int date;

		private int wantNum;

		private int sortType;

		private int sortDirection;

		public UserInfo stUserInfo
		{
			get
			{
				return this.userInfo;
			}
			set
			{
				this.userInfo = value;
			}
		}

		public int iDate
		{
			get
			{
				return this.date;
			}
			set
			{
				this.date = value;
			}
		}

		public int iWantnum
		{
			get
			{
				return this.wantNum;
			}
			set
			{
				this.wantNum = value;
			}
		}

		public int eSortType
		{
			get
			{
				return this.sortType;
			}
			set
			{
				this.sortType = value;
			}
		}

		public int eSortDirection
		{
			get
			{
				return this.sortDirection;
			}
			set
			{
				this.sortDirection = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			// Writes go through a fresh encoder built around es. The tag numbers here must stay in
			// step with ReadFrom, or a round trip puts values into the wrong fields.
			ProtocolEncodeStream protocolEncodeStreamThi = new ProtocolEncodeStream(es);
			protocolEncodeStreamThi.Write(this.stUserInfo, 0);
			protocolEncodeStreamThi.Write(this.iDate, 1);
			protocolEncodeStreamThi.Write(this.iWantnum, 2);
			protocolEncodeStreamThi.Write(this.eSortType, 3);
			protocolEncodeStreamThi.Write(this.eSortDirection, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.iDate = _is.Read(this.iDate, 1, false);
			this.iWantnum = _is.Read(this.iWantnum, 2, false);
			this.eSortType = _is.Read(this.eSortType, 3, false);
			this.eSortDirection = _is.Read(this.eSortDirection, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayerThi = new ProtocolDisplayer(_os, _level);
			protocolDisplayerThi.Display<UserInfo>(this.stUserInfo, "stUserInfo");
			protocolDisplayerThi.Display(this.iDate, "iDate");
			protocolDisplayerThi.Display(this.iWantnum, "iWantnum");
			protocolDisplayerThi.Display(this.eSortType, "eSortType");
			protocolDisplayerThi.Display(this.eSortDirection, "eSortDirection");
		}
	}
}
