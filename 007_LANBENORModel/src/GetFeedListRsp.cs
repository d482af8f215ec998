/*
 * Response message holding a FeedItem list, a dictionary from long keys to FeedUserBaseInfo, two
 * ints and a second FeedItem list under tags 0 to 4. WriteTo, ReadFrom and Display visit the
 * fields in tag order. The dictionary goes through the overloads that take both key and value
 * types.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetFeedListRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// The collection fields start null. Only the two ints have initial values, both 0.
		/// </summary>
		List<FeedItem> feedItems;
		/// <summary>
		/// Keys are long, so the generic arguments in WriteTo, ReadFrom and Display must stay
		/// &lt;long, FeedUserBaseInfo&gt; to match this field type.
		/// </summary>
		Dictionary<long, FeedUserBaseInfo> feedUserBaseInfos;
		int status = 0;
		int total = 0;
		List<FeedItem> topFeedItems;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetFeedListRsp()
		{
		}
	
		public List<FeedItem> vFeedItem
		{
			get
			{
				return feedItems;
			}
			set
			{
				this.feedItems = value;
			}
		}
	
		public Dictionary<long, FeedUserBaseInfo> mFeedUserBaseInfo
		{
			get
			{
				return feedUserBaseInfos;
			}
			set
			{
				this.feedUserBaseInfos = value;
			}
		}
	
		public int iStatus
		{
			get
			{
				return status;
			}
			set
			{
				this.status = value;
			}
		}
	
		public int iTotal
		{
			get
			{
				return total;
			}
			set
			{
				this.total = value;
			}
		}
	
		public List<FeedItem> vTopFeedItem
		{
			get
			{
				return topFeedItems;
			}
			set
			{
				this.topFeedItems = value;
			}
		}
	
		/// <summary>
		/// 序列化 
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream enc_obj = new ProtocolEncodeStream(es);
			enc_obj.Write<FeedItem>(vFeedItem, 0);
			enc_obj.Write<long, FeedUserBaseInfo>(mFeedUserBaseInfo, 1);
			enc_obj.Write(iStatus, 2);
			enc_obj.Write(iTotal, 3);
			enc_obj.Write<FeedItem>(vTopFeedItem, 4);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vFeedItem = _is.Read<FeedItem>(this.vFeedItem, 0, false);
			this.mFeedUserBaseInfo = _is.Read<long, FeedUserBaseInfo>(this.mFeedUserBaseInfo, 1, false);
			this.iStatus = _is.Read(this.iStatus, 2, false);
			this.iTotal = _is.Read(this.iTotal, 3, false);
			// The second FeedItem list uses tag 4 and the first uses tag 0. The two lists share a
			// type, so only their tags keep them apart.
			this.vTopFeedItem = _is.Read<FeedItem>(this.vTopFeedItem, 4, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<FeedItem>(this.vFeedItem,"vFeedItem");
			_ds.Display<long, FeedUserBaseInfo>(this.mFeedUserBaseInfo,"mFeedUserBaseInfo");
			_ds.Display(this.iStatus,"iStatus");
			_ds.Display(this.iTotal,"iTotal");
			_ds.Display<FeedItem>(this.vTopFeedItem,"vTopFeedItem");
		}
	}
}
