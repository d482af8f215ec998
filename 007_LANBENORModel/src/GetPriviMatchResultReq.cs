/*
 * Request message that pairs a UserInfo with the integer iPriviType under tags 0 and 1. WriteTo
 * and ReadFrom use the same tag for each property, and Display prints them in that order. Changing
 * a tag on one side only would make ReadFrom look for a field where WriteTo did not put it.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetPriviMatchResultReq : ProtocolStruct
	{
		private UserInfo userInfo;
		private int priviType;
		public UserInfo stUserInfo
		{
			get
			{
				return userInfo;
			}
			set
			{
				userInfo = value;
			}
		}
		public int iPriviType
		{
			get
			{
				return priviType;
			}
			set
			{
				priviType = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
			protocolEncodeStream.Write(iPriviType, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			// Passing the current int value selects the int overload of Read, and the result
			// overwrites the field.
			iPriviType = _is.Read(iPriviType, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
			protocolDisplayer.Display(iPriviType, "iPriviType");
		}
	}
}
