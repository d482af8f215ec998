/*
 * Request message sent with a UserInfo under tag 0 and two integers, iPriviType and iRetType,
 * under tags 1 and 2. The three methods share one tag layout, and ReadFrom replaces each field
 * with what it reads.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetPriviUserListReq : ProtocolStruct
	{
		private UserInfo userInfo;
		/// <summary>
		/// Unlike retType, which starts at 0, priviType starts at -1, so a request built without
		/// setting iPriviType sends -1 under tag 1.
		/// </summary>
		private int priviType = -1;
		private int retType;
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
		public int iRetType
		{
			get
			{
				return retType;
			}
			set
			{
				retType = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
			protocolEncodeStream.Write(iPriviType, 1);
			protocolEncodeStream.Write(iRetType, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			// Passing the current value picks the int overload of Read; on a fresh object that
			// value is -1, from the field initializer.
			iPriviType = _is.Read(iPriviType, 1, false);
			iRetType = _is.Read(iRetType, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
			protocolDisplayer.Display(iPriviType, "iPriviType");
			protocolDisplayer.Display(iRetType, "iRetType");
		}
	}
}
