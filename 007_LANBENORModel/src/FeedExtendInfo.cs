/*
 * Holds three integer counters for a feed entry under tags 0, 1 and 2, read back under the same
 * tags. FeedItem embeds this struct at its tag 1.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class FeedExtendInfo : ProtocolStruct
	{
		/// <summary>
		/// All counters start at zero. Nothing here keeps them non-negative or ties
		/// iTotalCommentSize to the size of any comment list.
		/// </summary>
		private int totalCommentSize;
		private int likeSize;
		private int accessCount;
		public int iTotalCommentSize
		{
			get
			{
				return this.totalCommentSize;
			}
			set
			{
				this.totalCommentSize = value;
			}
		}
		public int iLikeSize
		{
			get
			{
				return this.likeSize;
			}
			set
			{
				this.likeSize = value;
			}
		}
		public int iAccessCount
		{
			get
			{
				return this.accessCount;
			}
			set
			{
				this.accessCount = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.iTotalCommentSize, 0);
			protocolEncodeStream.Write(this.iLikeSize, 1);
			protocolEncodeStream.Write(this.iAccessCount, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each read passes in the current counter value with its tag, matching the tags in
			// WriteTo.
			this.iTotalCommentSize = _is.Read(this.iTotalCommentSize, 0, false);
			this.iLikeSize = _is.Read(this.iLikeSize, 1, false);
			this.iAccessCount = _is.Read(this.iAccessCount, 2, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.iTotalCommentSize, l.ej(1628057596));
			protocolDisplayer.Display(this.iLikeSize, l.ej(1628057572));
			protocolDisplayer.Display(this.iAccessCount, l.ej(1628057556));
		}
	}
}
