/*
 * Request message whose only content is a UserInfo under tag 0, which is written, read back and
 * printed under that name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetRegionPlateQuoteReq : ProtocolStruct
	{
		private UserInfo userInfo;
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
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// ReadFrom builds the UserInfo from tag 0 and overwrites the field with it, whatever
			// the field held before.
			stUserInfo = _is.Read<UserInfo>(0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
		}
	}
}
