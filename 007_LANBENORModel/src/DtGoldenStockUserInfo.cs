/*
 * Gathers several values in one record: an invite pass and a code, each with its own long
 * timestamp, a UserInfo and a list of friends' UserInfo, then an unlock status, a privilege end
 * day string, a monthly day count, a first-login value, a general timestamp and a privilege
 * status. WriteTo emits these twelve values under tags 0 to 11, ReadFrom restores them tag for
 * tag, and Display prints each by property name. Nothing in the class links the fields to each
 * other; any rule between them is left to callers.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtGoldenStockUserInfo : ProtocolStruct
	{
		public DtGoldenStockUserInfo()
		{
		}
		private string invitePass = string.Empty;
		public string sInvitePass
		{
			get
			{
				return this.invitePass;
			}
			set
			{
				this.invitePass = value;
			}
		}
		private long passTimeStamp;
		public long lPassTimeStamp
		{
			get
			{
				return this.passTimeStamp;
			}
			set
			{
				this.passTimeStamp = value;
			}
		}
		private string converCode = string.Empty;
		public string sConverCode
		{
			get
			{
				return this.converCode;
			}
			set
			{
				this.converCode = value;
			}
		}
		private long codeTimeStamp;
		public long lCodeTimeStamp
		{
			get
			{
				return this.codeTimeStamp;
			}
			set
			{
				this.codeTimeStamp = value;
			}
		}
		/// <summary>
		/// Neither stUserInfo nor vFriends has an initializer, so both are null on a fresh
		/// instance, while the strings start empty and the numbers start at zero.
		/// </summary>
		private UserInfo userInfo;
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
		private List<UserInfo> friends;
		public List<UserInfo> vFriends
		{
			get
			{
				return this.friends;
			}
			set
			{
				this.friends = value;
			}
		}
		private int unlockStatus;
		public int iUnlockStatus
		{
			get
			{
				return this.unlockStatus;
			}
			set
			{
				this.unlockStatus = value;
			}
		}
		/// <summary>
		/// sPriviEndDay is a string, not a number, so its format is whatever the sender puts in it.
		/// </summary>
		private string priviEndDay = string.Empty;
		public string sPriviEndDay
		{
			get
			{
				return this.priviEndDay;
			}
			set
			{
				this.priviEndDay = value;
			}
		}
		private int monthAccuUseDays;
		public int iMonthAccuUseDays
		{
			get
			{
				return this.monthAccuUseDays;
			}
			set
			{
				this.monthAccuUseDays = value;
			}
		}
		/// <summary>
		/// iFirstLoginTime is an int, while the other time values here are longs; the class does
		/// not convert between them.
		/// </summary>
		private int firstLoginTime;
		public int iFirstLoginTime
		{
			get
			{
				return this.firstLoginTime;
			}
			set
			{
				this.firstLoginTime = value;
			}
		}
		private long timeStamp;
		public long lTimeStamp
		{
			get
			{
				return this.timeStamp;
			}
			set
			{
				this.timeStamp = value;
			}
		}
		private int priviStatus;
		public int iPriviStatus
		{
			get
			{
				return this.priviStatus;
			}
			set
			{
				this.priviStatus = value;
			}
		}
		/// <summary>
		/// Tags 0 to 11 follow field order; ReadFrom must use the identical numbers.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.sInvitePass, 0);
			stream.Write(this.lPassTimeStamp, 1);
			stream.Write(this.sConverCode, 2);
			stream.Write(this.lCodeTimeStamp, 3);
			stream.Write(this.stUserInfo, 4);
			stream.Write<UserInfo>(this.vFriends, 5);
			stream.Write(this.iUnlockStatus, 6);
			stream.Write(this.sPriviEndDay, 7);
			stream.Write(this.iMonthAccuUseDays, 8);
			stream.Write(this.iFirstLoginTime, 9);
			stream.Write(this.lTimeStamp, 10);
			stream.Write(this.iPriviStatus, 11);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sInvitePass = _is.Read(this.sInvitePass, 0, false);
			this.lPassTimeStamp = _is.Read(this.lPassTimeStamp, 1, false);
			this.sConverCode = _is.Read(this.sConverCode, 2, false);
			this.lCodeTimeStamp = _is.Read(this.lCodeTimeStamp, 3, false);
			// The single UserInfo is read by type and tag, while the friend list at tag 5 is read
			// with its current value passed in, like the scalar fields.
			this.stUserInfo = _is.Read<UserInfo>(4, false);
			this.vFriends = _is.Read<UserInfo>(this.vFriends, 5, false);
			this.iUnlockStatus = _is.Read(this.iUnlockStatus, 6, false);
			this.sPriviEndDay = _is.Read(this.sPriviEndDay, 7, false);
			this.iMonthAccuUseDays = _is.Read(this.iMonthAccuUseDays, 8, false);
			this.iFirstLoginTime = _is.Read(this.iFirstLoginTime, 9, false);
			this.lTimeStamp = _is.Read(this.lTimeStamp, 10, false);
			this.iPriviStatus = _is.Read(this.iPriviStatus, 11, false);
		}
		/// <summary>
		/// Display uses the generic overload for both the single UserInfo and the list.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display(this.sInvitePass, "sInvitePass");
			procketProtocolDisplayer.Display(this.lPassTimeStamp, "lPassTimeStamp");
			procketProtocolDisplayer.Display(this.sConverCode, "sConverCode");
			procketProtocolDisplayer.Display(this.lCodeTimeStamp, "lCodeTimeStamp");
			procketProtocolDisplayer.Display<UserInfo>(this.stUserInfo, "stUserInfo");
			procketProtocolDisplayer.Display<UserInfo>(this.vFriends, "vFriends");
			procketProtocolDisplayer.Display(this.iUnlockStatus, "iUnlockStatus");
			procketProtocolDisplayer.Display(this.sPriviEndDay, "sPriviEndDay");
			procketProtocolDisplayer.Display(this.iMonthAccuUseDays, "iMonthAccuUseDays");
			procketProtocolDisplayer.Display(this.iFirstLoginTime, "iFirstLoginTime");
			procketProtocolDisplayer.Display(this.lTimeStamp, "lTimeStamp");
			procketProtocolDisplayer.Display(this.iPriviStatus, "iPriviStatus");
		}
	}
}
