/*
 * Asks for an interaction push from one user to another. It carries the target and sender account
 * ids, the sender's icon and nickname, a message id and text, a feed id, a verify flag and a feed
 * type. WriteTo and ReadFrom both use tags 0 to 5 and then 7 to 9. Display lists the same nine
 * fields in the same order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
using LANBENOR.Core;
// 自动生成文件，请勿修改此文件!
#pragma warning disable 1591		

namespace LANBENOR.Model
{
	/// <summary>
	/// 请求用户互动推送
	/// </summary>
	public sealed class AlertUserInteractionReq : ProtocolStruct
	{
		private long accountId;
		private long fromAccountId;
		/// <summary>
		/// The five string fields start empty rather than null.
		/// </summary>
		private string fromUserIcon = string.Empty;
		private string fromUserName = string.Empty;
		private string msgId = string.Empty;
		private string msg = string.Empty;
		private string feedId = string.Empty;
		/// <summary>
		/// verify defaults to true, so a request built without setting bVerify carries true. The
		/// int and long fields start at 0.
		/// </summary>
		private bool verify = true;
		/// <summary>
		/// This is an int despite its prefix; no enum limits its values here.
		/// </summary>
		private int feedType;
		/// <summary>
		/// 目标用户
		/// </summary>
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
		/// <summary>
		/// 发送方用户
		/// </summary>
		public long iFromAccountId
		{
			get
			{
				return fromAccountId;
			}
			set
			{
				fromAccountId = value;
			}
		}
		/// <summary>
		/// 用户图标
		/// </summary>
		public string sFromUserIcon
		{
			get
			{
				return fromUserIcon;
			}
			set
			{
				fromUserIcon = value;
			}
		}
		/// <summary>
		/// 用户昵称
		/// </summary>
		public string sFromUserName
		{
			get
			{
				return fromUserName;
			}
			set
			{
				fromUserName = value;
			}
		}
		public string sMsgId
		{
			get
			{
				return msgId;
			}
			set
			{
				msgId = value;
			}
		}
		public string sMsg
		{
			get
			{
				return msg;
			}
			set
			{
				msg = value;
			}
		}
		public string sFeedId
		{
			get
			{
				return feedId;
			}
			set
			{
				feedId = value;
			}
		}
		public bool bVerify
		{
			get
			{
				return verify;
			}
			set
			{
				verify = value;
			}
		}
		public int eFeedType
		{
			get
			{
				return feedType;
			}
			set
			{
				feedType = value;
			}
		}

		#region ProtocolStruct members
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// Both account ids are longs sent through the UInt32 writer, as in the other request
			// structs.
			_os.WriteUInt32(iAccountId, 0);
			_os.WriteUInt32(iFromAccountId, 1);
			_os.Write(sFromUserIcon, 2);
			_os.Write(sFromUserName, 3);
			_os.Write(sMsgId, 4);
			_os.Write(sMsg, 5);
			// The feed id goes under tag 7, right after sMsg at tag 5, and this struct does not
			// use tag 6. ReadFrom mirrors the same numbering, so a new field must be added to both
			// methods with the same tag.
			_os.Write(sFeedId, 7);
			_os.Write(bVerify, 8);
			_os.Write(eFeedType, 9);
		}
 
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iAccountId = _is.ReadUInt32(iAccountId, 0, false);
			iFromAccountId = _is.ReadUInt32(iFromAccountId, 1, false);
			sFromUserIcon = _is.Read(sFromUserIcon, 2, false);
			sFromUserName = _is.Read(sFromUserName, 3, false);
			sMsgId = _is.Read(sMsgId, 4, false);
			sMsg = _is.Read(sMsg, 5, false);
			sFeedId = _is.Read(sFeedId, 7, false);
			bVerify = _is.Read(bVerify, 8, false);
			eFeedType = _is.Read(eFeedType, 9, false);
		}
 
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(iAccountId, StringCipher.Decode(1628065485));
			_ds.Display(iFromAccountId, StringCipher.Decode(1628069580));
			_ds.Display(sFromUserIcon, StringCipher.Decode(1628069559));
			_ds.Display(sFromUserName, StringCipher.Decode(1628069539));
			_ds.Display(sMsgId, StringCipher.Decode(1628069519));
			_ds.Display(sMsg, StringCipher.Decode(1628061778));
			_ds.Display(sFeedId, StringCipher.Decode(1628069506));
			_ds.Display(bVerify, StringCipher.Decode(1628068212));
			_ds.Display(eFeedType, StringCipher.Decode(1628069217));
		}
        #endregion
	}
}
