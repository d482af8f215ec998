/*
 * Request for margin-trade records of one security code, carrying user info, the code, a wanted
 * count, an app id and a start value. Tags 0 to 3 carry the first four members and tag 200 carries
 * the start value. WriteTo and ReadFrom must keep the same tag for each member, since the tag
 * rather than the statement order ties a wire field to its property.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class StockMarginTradeReq : ProtocolStruct
	{
		public StockMarginTradeReq()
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

		public string sDtSecCode
		{
			get
			{
				return _dtSecCode;
			}
			set
			{
				_dtSecCode = value;
			}
		}

		public int iStartxh
		{
			get
			{
				return _startXh;
			}
			set
			{
				_startXh = value;
			}
		}

		public int iWantNum
		{
			get
			{
				return _wantNum;
			}
			set
			{
				_wantNum = value;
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
			protocolEncodeStream.Write(sDtSecCode, 1);
			protocolEncodeStream.Write(iWantNum, 2);
			protocolEncodeStream.Write(sAppId, 3);
			// The start value is written last under tag 200, apart from tags 0 to 3. Display lists
			// it before iWantNum, so the display order differs from the wire order.
			protocolEncodeStream.Write(iStartxh, 200);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			sDtSecCode = _is.Read(sDtSecCode, 1, false);
			iWantNum = _is.Read(iWantNum, 2, false);
			sAppId = _is.Read(sAppId, 3, false);
			iStartxh = _is.Read(iStartxh, 200, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<UserInfo>(stUserInfo, "stUserInfo");
			protocolDisplayer.Display(sDtSecCode, "sDtSecCode");
			protocolDisplayer.Display(iStartxh, "iStartxh");
			protocolDisplayer.Display(iWantNum, "iWantNum");
			protocolDisplayer.Display(sAppId, "sAppId");
		}

		/// <summary>
		/// The code and app id start as empty strings, the two counts start at 0, and the user info
		/// starts null.
		/// </summary>
		private UserInfo _userInfo;

		private int _startXh;

		private int _wantNum;

		private string _dtSecCode = string.Empty;

		private string _appId = string.Empty;
	}
}
