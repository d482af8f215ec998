/*
 * Response message holding a single FeedUserBaseInfo at tag 0, passed through the shared encode,
 * decode and display helpers.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class GetFeedUserInfoRsp : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// Null until a caller sets stFeedUserBaseInfo or ReadFrom decodes one.
		/// </summary>
		FeedUserBaseInfo feedUserBaseInfo;

		/// <summary>
		/// 构造函数 
		/// </summary>
		public GetFeedUserInfoRsp()
		{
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
			enc_obj.Write(stFeedUserBaseInfo, 0);
		}
	
		/// <summary>
		/// 反序列化对象
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// Read by type and tag only, with no current value passed in. The result replaces the
			// field.
			this.stFeedUserBaseInfo = _is.Read<FeedUserBaseInfo>(0, false);
		}
		/// <summary>
		/// 显示 
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<FeedUserBaseInfo>(this.stFeedUserBaseInfo,"stFeedUserBaseInfo");
		}
	}
}
