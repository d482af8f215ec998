/*
 * Wraps one TopicDetail, null until it is set. WriteTo and ReadFrom carry it at tag 0, and Display
 * passes it to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopicDetailRsp : ProtocolStruct
	{
		private TopicDetail _stTopicDetail = null;
		public TopicDetail stTopicDetail
		{
			get
			{
				return this._stTopicDetail;
			}
			set
			{
				this._stTopicDetail = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.stTopicDetail, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The decoded TopicDetail replaces the field instead of being read into the existing
			// instance.
			this.stTopicDetail = _is.Read<TopicDetail>(0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display<TopicDetail>(this.stTopicDetail, l.ej(1628165331));
		}
	}
}
