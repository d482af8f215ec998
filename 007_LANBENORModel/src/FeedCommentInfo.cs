/*
 * Holds one comment on a feed entry and converts it to and from the tagged protocol stream.
 * WriteTo sends the seven properties under tags 0 to 6. ReadFrom reads them back under the same
 * tags, and Display prints them in that order through a ProtocolDisplayer. The three methods must
 * stay in step, because the tag number is the only link between a written value and the property
 * it fills on read.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class FeedCommentInfo : ProtocolStruct
	{
		/// <summary>
		/// Held as a long but written and read with the UInt32 stream calls, so WriteTo and
		/// ReadFrom must keep using that same pair for tag 1.
		/// </summary>
		private long pubAccountId;
		private int pubTime;
		/// <summary>
		/// The nested reply struct starts null. ReadFrom replaces it with whatever the stream
		/// returns for tag 5 instead of filling an existing object.
		/// </summary>
		private ReplyCommentInfo replyComment;
		/// <summary>
		/// The string fields start as string.Empty, so a fresh instance holds empty strings rather
		/// than null until something is assigned.
		/// </summary>
		private string feedId = string.Empty;
		private string commentId = string.Empty;
		private string content = string.Empty;
		private string commentNickName = string.Empty;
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
		public long iPubAccountId
		{
			get
			{
				return this.pubAccountId;
			}
			set
			{
				this.pubAccountId = value;
			}
		}
		public string sCommentId
		{
			get
			{
				return this.commentId;
			}
			set
			{
				this.commentId = value;
			}
		}
		public string sContent
		{
			get
			{
				return this.content;
			}
			set
			{
				this.content = value;
			}
		}
		public int iPubTime
		{
			get
			{
				return this.pubTime;
			}
			set
			{
				this.pubTime = value;
			}
		}
		public ReplyCommentInfo stReplyComment
		{
			get
			{
				return this.replyComment;
			}
			set
			{
				this.replyComment = value;
			}
		}
		public string sCommentNickName
		{
			get
			{
				return this.commentNickName;
			}
			set
			{
				this.commentNickName = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.sFeedId, 0);
			protocolEncodeStream.WriteUInt32(this.iPubAccountId, 1);
			protocolEncodeStream.Write(this.sCommentId, 2);
			protocolEncodeStream.Write(this.sContent, 3);
			protocolEncodeStream.Write(this.iPubTime, 4);
			protocolEncodeStream.Write(this.stReplyComment, 5);
			protocolEncodeStream.Write(this.sCommentNickName, 6);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each scalar read passes in the current value along with its tag. Every tag here must
			// equal the one used for the same property in WriteTo.
			this.sFeedId = _is.Read(this.sFeedId, 0, false);
			this.iPubAccountId = _is.ReadUInt32(this.iPubAccountId, 1, false);
			this.sCommentId = _is.Read(this.sCommentId, 2, false);
			this.sContent = _is.Read(this.sContent, 3, false);
			this.iPubTime = _is.Read(this.iPubTime, 4, false);
			this.stReplyComment = _is.Read<ReplyCommentInfo>(5, false);
			this.sCommentNickName = _is.Read(this.sCommentNickName, 6, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sFeedId, l.ej(1628069506));
			protocolDisplayer.Display(this.iPubAccountId, l.ej(1628050816));
			protocolDisplayer.Display(this.sCommentId, l.ej(1628052046));
			protocolDisplayer.Display(this.sContent, l.ej(1628067473));
			protocolDisplayer.Display(this.iPubTime, l.ej(1628057451));
			protocolDisplayer.Display<ReplyCommentInfo>(this.stReplyComment, l.ej(1628057436));
			protocolDisplayer.Display(this.sCommentNickName, l.ej(1628057415));
		}
	}
}
