/*
 * Describes a request for DK data on one security code over a range between two int dates, along
 * with the caller's UserInfo, and encodes it as a tagged protocol struct. The tags used are 0, 1,
 * 3 and 4. Tag 2 is used by neither WriteTo nor ReadFrom, so both sides agree on the four tags
 * that are present.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecPolicyDKInfoCodeDateRangeReq : ProtocolStruct
	{
		/// <summary>
		/// Null until it is set. ReadFrom replaces it with the UserInfo read from tag 0.
		/// </summary>
		private UserInfo userInfo;

		private string secCode = string.Empty;

		/// <summary>
		/// The begin and end dates are plain ints sent as tags 3 and 4. Nothing here checks that
		/// the begin date does not come after the end date.
		/// </summary>
		private int beginDate;

		private int endDate;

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

		public string sSecCode
		{
			get
			{
				return this.secCode;
			}
			set
			{
				this.secCode = value;
			}
		}

		public int iBeginDate
		{
			get
			{
				return this.beginDate;
			}
			set
			{
				this.beginDate = value;
			}
		}

		public int iEndDate
		{
			get
			{
				return this.endDate;
			}
			set
			{
				this.endDate = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stUserInfo, 0);
			protocolEncodeStream.Write(this.sSecCode, 1);
			protocolEncodeStream.Write(this.iBeginDate, 3);
			protocolEncodeStream.Write(this.iEndDate, 4);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.stUserInfo = _is.Read<UserInfo>(0, false);
			this.sSecCode = _is.Read(this.sSecCode, 1, false);
			this.iBeginDate = _is.Read(this.iBeginDate, 3, false);
			this.iEndDate = _is.Read(this.iEndDate, 4, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
			protocolDisplayer.Display(this.sSecCode, l.ej(1628061741));
			protocolDisplayer.Display(this.iBeginDate, l.ej(1628074845));
			protocolDisplayer.Display(this.iEndDate, l.ej(1628074828));
		}
	}
}
