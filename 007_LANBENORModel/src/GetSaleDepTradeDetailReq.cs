/*
 * Request message that pairs a UserInfo under tag 0 with the string sDtSecCode under tag 1. The
 * three methods use that tag layout in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class GetSaleDepTradeDetailReq : ProtocolStruct
	{
		private UserInfo userInfo;
		/// <summary>
		/// The code string starts as string.Empty, so an unset sDtSecCode is sent as an empty
		/// string rather than null.
		/// </summary>
		private string dtSecCode = string.Empty;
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
		public string sDtSecCode
		{
			get
			{
				return dtSecCode;
			}
			set
			{
				dtSecCode = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
			protocolEncodeStream.Write(sDtSecCode, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			// Passing the current string selects the string overload of Read, and the returned
			// value overwrites sDtSecCode.
			sDtSecCode = _is.Read(sDtSecCode, 1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
			protocolDisplayer.Display(sDtSecCode, "sDtSecCode");
		}
	}
}
