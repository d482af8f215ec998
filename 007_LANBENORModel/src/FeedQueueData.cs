/*
 * Carries one queued feed reference: an account id, a feed id, a list type, related SecCodeName
 * entries and a feed type. WriteTo and ReadFrom use tags 0 to 4 in that order, and Display follows
 * the same order.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
namespace LANBENOR.Model
{
	public sealed class FeedQueueData : ProtocolStruct
	{
		/// <summary>
		/// This account id is an int and goes through the plain Write and Read calls. The account
		/// ids in FeedIndex and FeedRelaIndex are longs using the UInt32 pair, so values cannot be
		/// moved between these types without checking the width.
		/// </summary>
		private int accountId;
		private int feedListType;
		/// <summary>
		/// Null until assigned or read.
		/// </summary>
		private List<SecCodeName> relateSec;
		private int feedType;
		/// <summary>
		/// Declared last but sent at tag 1. The wire position comes from the tag numbers in WriteTo
		/// and ReadFrom, not from where a field is declared.
		/// </summary>
		private string feedId = string.Empty;
		public int iAccountId
		{
			get
			{
				return this.accountId;
			}
			set
			{
				this.accountId = value;
			}
		}
		public string sFeedId
		{
			get
			{
				return this.feedId;
			}
			set
			{
				this.feedId = value;
			}
		}
		public int eFeedListType
		{
			get
			{
				return this.feedListType;
			}
			set
			{
				this.feedListType = value;
			}
		}
		public List<SecCodeName> vRelateSec
		{
			get
			{
				return this.relateSec;
			}
			set
			{
				this.relateSec = value;
			}
		}
		public int eFeedType
		{
			get
			{
				return this.feedType;
			}
			set
			{
				this.feedType = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.iAccountId, 0);
			protocolEncodeStream.Write(this.sFeedId, 1);
			protocolEncodeStream.Write(this.eFeedListType, 2);
			protocolEncodeStream.Write<SecCodeName>(this.vRelateSec, 3);
			protocolEncodeStream.Write(this.eFeedType, 4);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iAccountId = _is.Read(this.iAccountId, 0, false);
			this.sFeedId = _is.Read(this.sFeedId, 1, false);
			this.eFeedListType = _is.Read(this.eFeedListType, 2, false);
			this.vRelateSec = _is.Read<SecCodeName>(this.vRelateSec, 3, false);
			this.eFeedType = _is.Read(this.eFeedType, 4, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.iAccountId, l.ej(1628065485));
			protocolDisplayer.Display(this.sFeedId, l.ej(1628069506));
			protocolDisplayer.Display(this.eFeedListType, l.ej(1628057158));
			protocolDisplayer.Display<SecCodeName>(this.vRelateSec, l.ej(1628057373));
			protocolDisplayer.Display(this.eFeedType, l.ej(1628069217));
		}
	}
}
