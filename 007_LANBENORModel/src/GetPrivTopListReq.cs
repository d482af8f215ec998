/*
 * Request message that pairs a UserInfo with the integer iTopN. WriteTo puts them on the stream
 * under tags 0 and 1, and ReadFrom takes them back under the same tags. Display prints both by
 * property name.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetPrivTopListReq : ProtocolStruct
	{
		private UserInfo userInfo;
		private int topN;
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
		public int iTopN
		{
			get
			{
				return topN;
			}
			set
			{
				topN = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
			protocolEncodeStream.Write(iTopN, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			// The current iTopN is passed in, so its int type picks the matching Read overload;
			// the returned value replaces the field.
			iTopN = _is.Read(iTopN, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
			protocolDisplayer.Display(iTopN, "iTopN");
		}
	}
}
