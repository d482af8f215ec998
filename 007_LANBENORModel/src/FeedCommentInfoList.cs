/*
 * Wraps a list of FeedCommentInfo under tag 0, so a whole comment list can be written, read and
 * displayed as one struct. FeedItem embeds it at its tag 2.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
namespace LANBENOR.Model
{
	public sealed class FeedCommentInfoList : ProtocolStruct
	{
		private List<FeedCommentInfo> commentList;
		public List<FeedCommentInfo> vCommentList
		{
			get
			{
				return this.commentList;
			}
			set
			{
				this.commentList = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<FeedCommentInfo>(this.vCommentList, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The list is null until assigned or read, and the current list is passed into the
			// read with tag 0.
			this.vCommentList = _is.Read<FeedCommentInfo>(this.vCommentList, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<FeedCommentInfo>(this.vCommentList, l.ej(1628057392));
		}
	}
}
