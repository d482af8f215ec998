/*
 * Holds one queued like or unlike action on a feed item: the item ID and whether to add or remove
 * the like. The two fields are encoded under tags 0 and 1 and are read and displayed in that
 * order.
 */
using System.Text;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	/// <summary>
	///点赞队列中需要被点赞的数据(数据库操作结构体)
	/// </summary>
	public sealed class LikeQueueData : ProtocolStruct
	{
		private string sFeedId_ = string.Empty;
		/// <summary>
		/// Defaults to true, so a new entry counts as a like unless it is set to false.
		/// </summary>
		private bool isAdd_ = true;
		
		public LikeQueueData()
		{
		}
		
		/// <summary>
		    ///入参主键ID/// </summary>
		public string sFeedId
		{
			get
			{
				return sFeedId_;
			}
			
			set
			{
				this.sFeedId_ = value;
			}
		}
		/// <summary>
		    ///是否是点赞，true为点赞,false为取消点赞/// </summary>
		public bool isAdd
		{
			get
			{
				return isAdd_;
			}
			
			set
			{
				this.isAdd_ = value;
			}
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.sFeedId, 0);
			_os.Write(this.isAdd, 1);
		}
		//读取函数
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sFeedId = _is.Read(this.sFeedId, 0, false);
			// Reading passes the current value in and stores the value decoded from tag 1.
			this.isAdd = _is.Read(this.isAdd, 1, false);
		}
		//显示函数
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.sFeedId, l.ej(1628069506));
			_ds.Display(this.isAdd, l.ej(1628074893));
		}
	}
}
