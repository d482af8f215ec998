/*
 * Request message that pairs a UserInfo under tag 0 with an integer iWantNum under tag 1.
 * Serialization, deserialization and display all follow that layout.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetRealTimeHotStockReq : ProtocolStruct
	{
		private UserInfo userInfo;
		/// <summary>
		/// wantNum starts at 50, so a request sends 50 under tag 1 unless a caller sets iWantNum.
		/// </summary>
		private int wantNum = 50;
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
		public int iWantNum
		{
			get
			{
				return wantNum;
			}
			set
			{
				wantNum = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
			protocolEncodeStream.Write(iWantNum, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			// The field's current value is passed in, which is 50 on a new object, and the
			// returned int replaces it.
			iWantNum = _is.Read(iWantNum, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
			protocolDisplayer.Display(iWantNum, "iWantNum");
		}
	}
}
