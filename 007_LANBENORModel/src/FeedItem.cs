/*
 * Bundles one feed entry from three nested structs: FeedContent at tag 0, FeedExtendInfo at tag 1
 * and FeedCommentInfoList at tag 2. Writing, reading and displaying an item each pass through
 * these three parts in that order.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class FeedItem : ProtocolStruct
	{
		/// <summary>
		/// All three parts start null until assigned or read.
		/// </summary>
		private FeedContent feedContent;
		private FeedExtendInfo feedExtendInfo;
		private FeedCommentInfoList feedCommentInfoList;
		public FeedContent stFeedContent
		{
			get
			{
				return this.feedContent;
			}
			set
			{
				this.feedContent = value;
			}
		}
		public FeedExtendInfo stFeedExtendInfo
		{
			get
			{
				return this.feedExtendInfo;
			}
			set
			{
				this.feedExtendInfo = value;
			}
		}
		public FeedCommentInfoList stFeedCommentInfoList
		{
			get
			{
				return this.feedCommentInfoList;
			}
			set
			{
				this.feedCommentInfoList = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stFeedContent, 0);
			protocolEncodeStream.Write(this.stFeedExtendInfo, 1);
			protocolEncodeStream.Write(this.stFeedCommentInfoList, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each part is read as a new object for its tag and replaces the current reference.
			// The existing parts are not passed in, so nothing previously assigned survives a
			// ReadFrom.
			this.stFeedContent = _is.Read<FeedContent>(0, false);
			this.stFeedExtendInfo = _is.Read<FeedExtendInfo>(1, false);
			this.stFeedCommentInfoList = _is.Read<FeedCommentInfoList>(2, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<FeedContent>(this.stFeedContent, l.ej(1628069600));
			protocolDisplayer.Display<FeedExtendInfo>(this.stFeedExtendInfo, l.ej(1628057209));
			protocolDisplayer.Display<FeedCommentInfoList>(this.stFeedCommentInfoList, l.ej(1628057186));
		}
	}
}
