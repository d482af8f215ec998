/*
 * Carries a feed id with user info, an account ticket, a code string and an int list-type value
 * through the protocol stream. WriteTo emits them in declaration order under tags 0 to 4, and
 * ReadFrom reads each back under the same tag. Display prints them in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DelFeedReq :  ProtocolStruct 
	{
		string sFeedId_ = string.Empty;
		string sDtSecCode_ = string.Empty;
		/// <summary>
		/// Held as a plain int that starts at 0, so any value goes onto the wire under tag 4
		/// without a range check here.
		/// </summary>
		int eSetFeedListType_ = 0;

		public DelFeedReq()
		{
		}

		public UserInfo stUserInfo  { get;set;} = null;

		public string sFeedId
		{
			get { return sFeedId_;}
			set { sFeedId_ = value;} 
		}

		public AccountTicket stAccountTicket  { get;set;} = null;
		
		public string sDtSecCode
		{
			get { return sDtSecCode_;}
			set { sDtSecCode_ = value;} 
		}
		
		public int eSetFeedListType
		{
			get { return eSetFeedListType_;}
			set { eSetFeedListType_ = value;} 
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write((ProtocolStruct)stUserInfo, 0);
			__os.Write(sFeedId_, 1);
			__os.Write((ProtocolStruct)stAccountTicket, 2);
			__os.Write(sDtSecCode_, 3);
			__os.Write(eSetFeedListType_, 4);
		}

		/// <summary>
		/// The tag order mixes structs and strings: the ticket is tag 2, sitting between the feed
		/// id at tag 1 and the code at tag 3.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			sFeedId = _is.Read(sFeedId, 1, false);
			stAccountTicket = _is.Read<AccountTicket>(2, false);
			sDtSecCode = _is.Read(sDtSecCode, 3, false);
			eSetFeedListType = _is.Read(eSetFeedListType, 4, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			ds.Display(sFeedId_, "sFeedId");
			ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");
			ds.Display(sDtSecCode_, "sDtSecCode");
			ds.Display(eSetFeedListType_, "eSetFeedListType");

		}

	}
}
