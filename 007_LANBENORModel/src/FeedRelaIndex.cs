/*
 * Pairs an account id with a timestamp, serialised under tags 0 and 1. FeedFansList and
 * FeedFollowList hold lists of these.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class FeedRelaIndex : ProtocolStruct
	{
		/// <summary>
		/// A long handled with the UInt32 stream calls, as in FeedIndex. FeedIndex holds the same
		/// two values but at tags 0 and 2, with the feed type between them.
		/// </summary>
		private long accountId;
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
			protocolEncodeStream.Write(this.lTimeStamp, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iAccountId = _is.ReadUInt32(this.iAccountId, 0, false);
			this.lTimeStamp = _is.Read(this.lTimeStamp, 1, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.iAccountId, l.ej(1628065485));
			protocolDisplayer.Display(this.lTimeStamp, l.ej(1628064751));
		}
	}
}
