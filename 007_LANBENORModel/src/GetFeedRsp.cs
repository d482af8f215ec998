/*
 * Response message carrying one FeedItem at tag 0 and one FeedUserBaseInfo at tag 1. Encoding,
 * decoding and display visit them in that order.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetFeedRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Both fields are uninitialized references, null until assigned or filled by ReadFrom.
		/// </summary>
		FeedItem feedItem;
		FeedUserBaseInfo feedUserBaseInfo;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetFeedRsp()
		{
		}
	
		public FeedItem stFeedItem
		{
			get
			{
				return feedItem;
			}
			set
			{
				this.feedItem = value;
			}
		}
	
		public FeedUserBaseInfo stFeedUserBaseInfo
		{
			get
			{
				return feedUserBaseInfo;
			}
			set
			{
				this.feedUserBaseInfo = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write(stFeedItem, 0);
			enc_obj.Write(stFeedUserBaseInfo, 1);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Each struct is read by type and tag. Swapping these tags without changing WriteTo
			// would decode each field from the other's data.
			this.stFeedItem = _is.Read<FeedItem>(0, false);
			this.stFeedUserBaseInfo = _is.Read<FeedUserBaseInfo>(1, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<FeedItem>(this.stFeedItem,"stFeedItem");
			_ds.Display<FeedUserBaseInfo>(this.stFeedUserBaseInfo,"stFeedUserBaseInfo");
		}
	}
}
