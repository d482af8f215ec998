/*
 * Carries a comment id and a feed id, together with a UserInfo and an AccountTicket, through the
 * protocol stream. WriteTo emits user info, comment id, feed id and ticket under tags 0 to 3.
 * ReadFrom reads them back under the same tags, and Display prints them in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class DelCommentReq :  ProtocolStruct 
	{
		string sCommentId_ = string.Empty;
		string sFeedId_ = string.Empty;

		public DelCommentReq()
		{
		}

		/// <summary>
		/// Starts null; within this class only ReadFrom assigns it, and the same holds for the
		/// ticket.
		/// </summary>
		public UserInfo stUserInfo  { get;set;} = null;

		public string sCommentId
		{
			get { return sCommentId_;}
			set { sCommentId_ = value;} 
		}
		
		public string sFeedId
		{
			get { return sFeedId_;}
			set { sFeedId_ = value;} 
		}

		public AccountTicket stAccountTicket  { get;set;} = null;

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream __os = new ProtocolEncodeStream(es);
			__os.Write((ProtocolStruct)stUserInfo, 0);
			__os.Write(sCommentId_, 1);
			__os.Write(sFeedId_, 2);
			__os.Write((ProtocolStruct)stAccountTicket, 3);
		}

		/// <summary>
		/// The two struct members are read by type and tag alone, with no current value passed,
		/// unlike the two strings.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			sCommentId = _is.Read(sCommentId, 1, false);
			sFeedId = _is.Read(sFeedId, 2, false);
			stAccountTicket = _is.Read<AccountTicket>(3, false);
		}

		public override void Display( StringBuilder _os, int _level )
		{
			ProtocolDisplayer ds = new ProtocolDisplayer(_os, _level);
			ds.Display<UserInfo>(stUserInfo, "stUserInfo");
			ds.Display(sCommentId_, "sCommentId");
			ds.Display(sFeedId_, "sFeedId");
			ds.Display<AccountTicket>(stAccountTicket, "stAccountTicket");

		}

	}
}
