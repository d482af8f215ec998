/*
 * Describes a request for DK data on a single int date, with the caller's UserInfo, a wanted count
 * and two sort selectors. All five fields are written and read as tags 0 to 4 in field order.
 * Unlike the code-based requests, it carries no security code.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecPolicyDKInfoDateReq : ProtocolStruct
	{
		private UserInfo userInfo;

		private int date;

		/// <summary>
		/// The count of entries asked for. It is a plain int with no bounds check here, so zero or
		/// a negative value is sent as it is.
		/// </summary>
		private int wantNum;

		/// <summary>
		/// Sort type and sort direction are int codes. This class does not check their allowed
		/// values.
		/// </summary>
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
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stUserInfo, 0);
			protocolEncodeStream.Write(this.iDate, 1);
			protocolEncodeStream.Write(this.iWantnum, 2);
			protocolEncodeStream.Write(this.eSortType, 3);
			protocolEncodeStream.Write(this.eSortDirection, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// UserInfo is read by type alone. The four ints that follow each pass their current
			// value in.
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.iDate = _is.Read(this.iDate, 1, false);
			this.iWantnum = _is.Read(this.iWantnum, 2, false);
			this.eSortType = _is.Read(this.eSortType, 3, false);
			this.eSortDirection = _is.Read(this.eSortDirection, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
			protocolDisplayer.Display(this.iDate, l.ej(1628073872));
			protocolDisplayer.Display(this.iWantnum, l.ej(1628064913));
			protocolDisplayer.Display(this.eSortType, l.ej(1628065652));
			protocolDisplayer.Display(this.eSortDirection, l.ej(1628101228));
		}
	}
}
