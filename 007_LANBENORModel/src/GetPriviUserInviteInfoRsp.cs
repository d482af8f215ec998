/*
 * Response message holding seventeen flat fields: fifteen integers and two strings. WriteTo gives
 * them tags 0 through 16 in declaration order, ReadFrom reads the same tags in the same order, and
 * Display prints every field by property name in that order. The properties only wrap their
 * fields, so the tag lists in these three methods are what define the message.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetPriviUserInviteInfoRsp : ProtocolStruct
	{
		private int retCode;
		private int priviSwitch;
		private int inviteFriendNum;
		private int inviteOpenDays;
		private int accuUseDays;
		private int accuOpenDays;
		private int loginOpenDays;
		private int friendOpenDays;
		private int succInviteFriendNum;
		private int monthAccuUseDays;
		private int firstLoginTime;
		/// <summary>
		/// Both string fields start as string.Empty rather than null, so a newly built response
		/// writes two strings even if they are never set.
		/// </summary>
		private string priviEndDay = string.Empty;
		private string invitePass = string.Empty;
		private int priviStatus;
		private int totalOpenUserNum;
		private int alarmDaysOfExpire;
		private int priviLeftDays;
		/// <summary>
		/// Each property below simply stores and returns its backing field, with no range checks;
		/// any int, including negatives, passes through unchanged.
		/// </summary>
		public int iRetCode
		{
			get
			{
				return retCode;
			}
			set
			{
				retCode = value;
			}
		}
		public int iPriviSwitch
		{
			get
			{
				return priviSwitch;
			}
			set
			{
				priviSwitch = value;
			}
		}
		public int iInviteFriendNum
		{
			get
			{
				return inviteFriendNum;
			}
			set
			{
				inviteFriendNum = value;
			}
		}
		public int iInviteOpenDays
		{
			get
			{
				return inviteOpenDays;
			}
			set
			{
				inviteOpenDays = value;
			}
		}
		public int iAccuUseDays
		{
			get
			{
				return accuUseDays;
			}
			set
			{
				accuUseDays = value;
			}
		}
		public int iAccuOpenDays
		{
			get
			{
				return accuOpenDays;
			}
			set
			{
				accuOpenDays = value;
			}
		}
		public int iLoginOpenDays
		{
			get
			{
				return loginOpenDays;
			}
			set
			{
				loginOpenDays = value;
			}
		}
		public int iFriendOpenDays
		{
			get
			{
				return friendOpenDays;
			}
			set
			{
				friendOpenDays = value;
			}
		}
		public int iSuccInviteFriendNum
		{
			get
			{
				return succInviteFriendNum;
			}
			set
			{
				succInviteFriendNum = value;
			}
		}
		public int iMonthAccuUseDays
		{
			get
			{
				return monthAccuUseDays;
			}
			set
			{
				monthAccuUseDays = value;
			}
		}
		public int iFirstLoginTime
		{
			get
			{
				return firstLoginTime;
			}
			set
			{
				firstLoginTime = value;
			}
		}
		public string sPriviEndDay
		{
			get
			{
				return priviEndDay;
			}
			set
			{
				priviEndDay = value;
			}
		}
		public string sInvitePass
		{
			get
			{
				return invitePass;
			}
			set
			{
				invitePass = value;
			}
		}
		public int iPriviStatus
		{
			get
			{
				return priviStatus;
			}
			set
			{
				priviStatus = value;
			}
		}
		public int iTotalOpenUserNum
		{
			get
			{
				return totalOpenUserNum;
			}
			set
			{
				totalOpenUserNum = value;
			}
		}
		public int iAlarmDaysOfExpire
		{
			get
			{
				return alarmDaysOfExpire;
			}
			set
			{
				alarmDaysOfExpire = value;
			}
		}
		public int iPriviLeftDays
		{
			get
			{
				return priviLeftDays;
			}
			set
			{
				priviLeftDays = value;
			}
		}
		/// <summary>
		/// Tags run 0 to 16 with no gaps or repeats. A new field needs a tag outside that range,
		/// added to ReadFrom and Display as well, so that WriteTo and ReadFrom stay in step.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(iRetCode, 0);
			protocolEncodeStream.Write(iPriviSwitch, 1);
			protocolEncodeStream.Write(iInviteFriendNum, 2);
			protocolEncodeStream.Write(iInviteOpenDays, 3);
			protocolEncodeStream.Write(iAccuUseDays, 4);
			protocolEncodeStream.Write(iAccuOpenDays, 5);
			protocolEncodeStream.Write(iLoginOpenDays, 6);
			protocolEncodeStream.Write(iFriendOpenDays, 7);
			protocolEncodeStream.Write(iSuccInviteFriendNum, 8);
			protocolEncodeStream.Write(iMonthAccuUseDays, 9);
			protocolEncodeStream.Write(iFirstLoginTime, 10);
			// Tags 11 and 12 are the only string fields, so these two calls use the string
			// overload of Write and every other call uses the int overload.
			protocolEncodeStream.Write(sPriviEndDay, 11);
			protocolEncodeStream.Write(sInvitePass, 12);
			protocolEncodeStream.Write(iPriviStatus, 13);
			protocolEncodeStream.Write(iTotalOpenUserNum, 14);
			protocolEncodeStream.Write(iAlarmDaysOfExpire, 15);
			protocolEncodeStream.Write(iPriviLeftDays, 16);
		}
		/// <summary>
		/// This mirrors WriteTo tag by tag. If tag 13, say, were read into a different property
		/// here, iPriviStatus would receive another field's value while still decoding without a
		/// type change.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each call passes the field's current value, 0 for ints on a fresh object, and the
			// value Read returns replaces it.
			iRetCode = _is.Read(iRetCode, 0, false);
			iPriviSwitch = _is.Read(iPriviSwitch, 1, false);
			iInviteFriendNum = _is.Read(iInviteFriendNum, 2, false);
			iInviteOpenDays = _is.Read(iInviteOpenDays, 3, false);
			iAccuUseDays = _is.Read(iAccuUseDays, 4, false);
			iAccuOpenDays = _is.Read(iAccuOpenDays, 5, false);
			iLoginOpenDays = _is.Read(iLoginOpenDays, 6, false);
			iFriendOpenDays = _is.Read(iFriendOpenDays, 7, false);
			iSuccInviteFriendNum = _is.Read(iSuccInviteFriendNum, 8, false);
			iMonthAccuUseDays = _is.Read(iMonthAccuUseDays, 9, false);
			iFirstLoginTime = _is.Read(iFirstLoginTime, 10, false);
			// Unless a caller assigned null through the setter, the value passed here is a string,
			// because the field starts as string.Empty.
			sPriviEndDay = _is.Read(sPriviEndDay, 11, false);
			sInvitePass = _is.Read(sInvitePass, 12, false);
			iPriviStatus = _is.Read(iPriviStatus, 13, false);
			iTotalOpenUserNum = _is.Read(iTotalOpenUserNum, 14, false);
			iAlarmDaysOfExpire = _is.Read(iAlarmDaysOfExpire, 15, false);
			iPriviLeftDays = _is.Read(iPriviLeftDays, 16, false);
		}
		/// <summary>
		/// The names given to Display match the property names, and the output follows the same
		/// order as the tags.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(iRetCode, "iRetCode");
			protocolDisplayer.Display(iPriviSwitch, "iPriviSwitch");
			protocolDisplayer.Display(iInviteFriendNum, "iInviteFriendNum");
			protocolDisplayer.Display(iInviteOpenDays, "iInviteOpenDays");
			protocolDisplayer.Display(iAccuUseDays, "iAccuUseDays");
			protocolDisplayer.Display(iAccuOpenDays, "iAccuOpenDays");
			protocolDisplayer.Display(iLoginOpenDays, "iLoginOpenDays");
			protocolDisplayer.Display(iFriendOpenDays, "iFriendOpenDays");
			protocolDisplayer.Display(iSuccInviteFriendNum, "iSuccInviteFriendNum");
			protocolDisplayer.Display(iMonthAccuUseDays, "iMonthAccuUseDays");
			protocolDisplayer.Display(iFirstLoginTime, "iFirstLoginTime");
			protocolDisplayer.Display(sPriviEndDay, "sPriviEndDay");
			protocolDisplayer.Display(sInvitePass, "sInvitePass");
			protocolDisplayer.Display(iPriviStatus, "iPriviStatus");
			protocolDisplayer.Display(iTotalOpenUserNum, "iTotalOpenUserNum");
			protocolDisplayer.Display(iAlarmDaysOfExpire, "iAlarmDaysOfExpire");
			protocolDisplayer.Display(iPriviLeftDays, "iPriviLeftDays");
		}
	}
}
