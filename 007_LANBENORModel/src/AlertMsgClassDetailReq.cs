/*
 * Requests the message detail list of one category, page by page. The caller's identity goes in
 * tags 0 to 2, then the category id, start offset and count go in tags 3 to 5. The category id has
 * the same int type and display label code as AlertMsgClassDesc.iClassID. ReadFrom and Display
 * follow the same six fields in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Core;
// 自动生成文件，请勿修改此文件!
using LANBENOR.Model;
#pragma warning disable 1591		

namespace LANBENOR.Model
{
	/// <summary>
	/// 请求消息分类的消息详情列表请求包 0616
	/// </summary>
	public sealed class AlertMsgClassDetailReq : ProtocolStruct
	{
		private UserInfo userInfo;
		private long accountId;
		private AccountTicket accountTicket;
		private int classId;
		/// <summary>
		/// Unlike AlertMessageListReq, start and num are int here and use plain Write and Read
		/// rather than the UInt32 pair. The two list requests therefore encode their paging fields
		/// differently.
		/// </summary>
		private int start;
		private int num;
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
		public int iClassID
		{
			get
			{
				return classId;
			}
			set
			{
				classId = value;
			}
		}
		public int iStart
		{
			get
			{
				return start;
			}
			set
			{
				start = value;
			}
		}
		public int iNum
		{
			get
			{
				return num;
			}
			set
			{
				num = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(stUserInfo, 0);
			// In this struct only the account id uses the UInt32 encoding.
			_os.WriteUInt32(iAccountId, 1);
			_os.Write(stAccountTicket, 2);
			_os.Write(iClassID, 3);
			_os.Write(iStart, 4);
			_os.Write(iNum, 5);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The identity sub-structs are read without a current value, and each returned object
			// replaces the field.
			stUserInfo = _is.Read<UserInfo>(0, false);
			iAccountId = _is.ReadUInt32(iAccountId, 1, false);
			stAccountTicket = _is.Read<AccountTicket>(2, false);
			iClassID = _is.Read(iClassID, 3, false);
			iStart = _is.Read(iStart, 4, false);
			iNum = _is.Read(iNum, 5, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<UserInfo>(stUserInfo, StringCipher.Decode(1628065617));
			_ds.Display(iAccountId, StringCipher.Decode(1628065485));
			_ds.Display<AccountTicket>(stAccountTicket, StringCipher.Decode(1628065329));
			_ds.Display(iClassID, StringCipher.Decode(1628069671));
			_ds.Display(iStart, StringCipher.Decode(1628062682));
			_ds.Display(iNum, StringCipher.Decode(1628069287));
		}
        #endregion
	}
}
