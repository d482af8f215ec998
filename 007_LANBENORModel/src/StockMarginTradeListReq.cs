/*
 * Request carrying user info under tag 0, a list of security code strings under tag 1 and an app
 * id under tag 2. The three members are encoded, decoded and displayed in the same order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class StockMarginTradeListReq : ProtocolStruct
	{
		public StockMarginTradeListReq()
		{
		}

		public UserInfo stUserInfo
		{
			get
			{
				return _userInfo;
			}
			set
			{
				_userInfo = value;
			}
		}

		public List<string> vDtSecCode
		{
			get
			{
				return _dtSecCodes;
			}
			set
			{
				_dtSecCodes = value;
			}
		}

		public string sAppId
		{
			get
			{
				return _appId;
			}
			set
			{
				_appId = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(stUserInfo, 0);
			protocolEncodeStream.Write<string>(vDtSecCode, 1);
			protocolEncodeStream.Write(sAppId, 2);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// User info is read by type and tag alone, with no current value passed, unlike the
			// list and string reads that follow.
			stUserInfo = _is.Read<UserInfo>(0, false);
			vDtSecCode = _is.Read<string>(vDtSecCode, 1, false);
			sAppId = _is.Read(sAppId, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
			protocolDisplayer.Display<string>(vDtSecCode, "vDtSecCode");
			protocolDisplayer.Display(sAppId, "sAppId");
		}

		private UserInfo _userInfo;

		/// <summary>
		/// The app id starts as an empty string, while the user info and the code list start null.
		/// </summary>
		private string _appId = string.Empty;

		private List<string> _dtSecCodes;
	}
}
