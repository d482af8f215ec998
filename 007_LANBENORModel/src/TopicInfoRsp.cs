/*
 * Pairs a result integer with one nested TopicInfo. WriteTo and ReadFrom carry them at tags 0 and
 * 1, and Display passes both to a ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopicInfoRsp : ProtocolStruct
	{
		private int _iRet = 0;
		private TopicInfo _stTopicInfo = null;
		public int iRet
		{
			get
			{
				return this._iRet;
			}
			set
			{
				this._iRet = value;
			}
		}
		public TopicInfo stTopicInfo
		{
			get
			{
				return this._stTopicInfo;
			}
			set
			{
				this._stTopicInfo = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iRet, 0);
			_os.Write(this.stTopicInfo, 1);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iRet = _is.Read(this.iRet, 0, false);
			// stTopicInfo stays null until it is set, or until it is replaced by the TopicInfo the
			// decoder returns for tag 1.
			this.stTopicInfo = _is.Read<TopicInfo>(1, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iRet, l.ej(1628062713));
			_ds.Display<TopicInfo>(this.stTopicInfo, l.ej(1628165257));
		}
	}
}
