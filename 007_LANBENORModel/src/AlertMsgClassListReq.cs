/*
 * Requests the list of message categories. It sends the caller's identity under tags 0 to 2 and a
 * map of end push times, int to int, under tag 4. WriteTo, ReadFrom and Display handle the same
 * four fields in the same order.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
using LANBENOR.Core;
// 自动生成文件，请勿修改此文件!
using LANBENOR.Model;
#pragma warning disable 1591		

namespace LANBENOR.Model
{
	/// <summary>
	/// 请求消息分类列表请求包 0612
	/// </summary>
	public sealed class AlertMsgClassListReq : ProtocolStruct
	{
		private UserInfo userInfo;
		private long accountId;
		private AccountTicket accountTicket;
		/// <summary>
		/// Both keys and values are int, and the map is encoded as one unit by Write&lt;int,
		/// int&gt;. It starts null until assigned or read.
		/// </summary>
		private Dictionary<int, int> endPushTime;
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
		public long iAccountId
		{
			get
			{
				return accountId;
			}
			set
			{
				accountId = value;
			}
		}
		public AccountTicket stAccountTicket
		{
			get
			{
				return accountTicket;
			}
			set
			{
				accountTicket = value;
			}
		}
		public Dictionary<int, int> mEndPushTime
		{
			get
			{
				return endPushTime;
			}
			set
			{
				endPushTime = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(stUserInfo, 0);
			_os.WriteUInt32(iAccountId, 1);
			_os.Write(stAccountTicket, 2);
			// The map goes under tag 4, not 3, and ReadFrom reads tag 4 as well. A change to this
			// tag must be made in both methods or the map will not survive a round trip.
			_os.Write<int, int>(mEndPushTime, 4);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			stUserInfo = _is.Read<UserInfo>(0, false);
			iAccountId = _is.ReadUInt32(iAccountId, 1, false);
			stAccountTicket = _is.Read<AccountTicket>(2, false);
			mEndPushTime = _is.Read<int, int>(mEndPushTime, 4, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, StringCipher.Decode(1628065617));
			_ds.Display(iAccountId, StringCipher.Decode(1628065485));
			_ds.Display<AccountTicket>(stAccountTicket, StringCipher.Decode(1628065329));
			_ds.Display<int, int>(mEndPushTime, StringCipher.Decode(1628069276));
		}
        #endregion
	}
}
