/*
 * Wraps a dictionary from string keys to FeedIndex values and sends it as one map under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
namespace LANBENOR.Model
{
	public sealed class FeedIdList : ProtocolStruct
	{
		/// <summary>
		/// Null until assigned or read. ReadFrom passes the current dictionary into the read
		/// together with the tag.
		/// </summary>
		private Dictionary<string, FeedIndex> feedIds;
		public Dictionary<string, FeedIndex> mFeedId
		{
			get
			{
				return this.feedIds;
			}
			set
			{
				this.feedIds = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<string, FeedIndex>(this.mFeedId, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.mFeedId = _is.Read<string, FeedIndex>(this.mFeedId, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<string, FeedIndex>(this.mFeedId, l.ej(1628057511));
		}
	}
}
