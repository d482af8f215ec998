/*
 * Records a pair of users, the committing user on tag 0 and the friend user on tag 1, with a long
 * timestamp on tag 2, and encodes, decodes and prints them in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class AccuPointCommitInviteUser : ProtocolStruct
	{
		/// <summary>
		/// Both user references start null until set or read.
		/// </summary>
		private UserInfo commitUser;

		private UserInfo friendUser;

		private long timeStamp;

		public UserInfo stCommitUser
		{
			get
			{
				return commitUser;
			}
			set
			{
				commitUser = value;
			}
		}

		public UserInfo stFriendUser
		{
			get
			{
				return friendUser;
			}
			set
			{
				friendUser = value;
			}
		}

		public long lTimeStamp
		{
			get
			{
				return timeStamp;
			}
			set
			{
				timeStamp = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stCommitUser, 0);
			protocolEncodeStream.Write(stFriendUser, 1);
			protocolEncodeStream.Write(lTimeStamp, 2);
		}

		/// <summary>
		/// The two users are read with the generic Read&lt;UserInfo&gt;, which takes no current
		/// value, so each read replaces the object held before.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stCommitUser = _is.Read<UserInfo>(0, false);
			stFriendUser = _is.Read<UserInfo>(1, false);
			lTimeStamp = _is.Read(lTimeStamp, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(stCommitUser, "stCommitUser");
			protocolDisplayer.Display(stFriendUser, "stFriendUser");
			protocolDisplayer.Display(lTimeStamp, "lTimeStamp");
		}
	}
}
