/*
 * Indexes one feed entry by account id, feed type and timestamp, serialised under tags 0, 1 and 2.
 * FeedIdList maps string keys to these.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class FeedIndex : ProtocolStruct
	{
		/// <summary>
		/// A long handled with the UInt32 stream calls at tag 0, so WriteTo and ReadFrom must stay
		/// on that same pair.
		/// </summary>
		private long accountId;
		private int feedType;
		/// <summary>
		/// Also a long, but it goes through the plain Write and Read overloads, unlike the account
		/// id. FeedRelaIndex holds the same two values at tags 0 and 1.
		/// </summary>
		private long timeStamp;
		public long iAccountId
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
		public long lTimeStamp
		{
			get
			{
				return this.timeStamp;
			}
			set
			{
				this.timeStamp = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.WriteUInt32(this.iAccountId, 0);
			protocolEncodeStream.Write(this.eFeedType, 1);
			protocolEncodeStream.Write(this.lTimeStamp, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iAccountId = _is.ReadUInt32(this.iAccountId, 0, false);
			this.eFeedType = _is.Read(this.eFeedType, 1, false);
			this.lTimeStamp = _is.Read(this.lTimeStamp, 2, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.iAccountId, l.ej(1628065485));
			protocolDisplayer.Display(this.eFeedType, l.ej(1628069217));
			protocolDisplayer.Display(this.lTimeStamp, l.ej(1628064751));
		}
	}
}
