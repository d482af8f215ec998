/*
 * Carries a topic id integer, a nested UserInfo and a channel type integer. WriteTo encodes them
 * at tags 0, 1 and 2, ReadFrom decodes the same tags, and Display passes each one to a
 * ProtocolDisplayer.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class TopicInfoReq : ProtocolStruct
	{
		private int _iTopicId = 0;
		/// <summary>
		/// The UserInfo starts null, while both integers start at zero.
		/// </summary>
		private UserInfo _stUserInfo = null;
		private int _eChannelType = 0;
		public int iTopicId
		{
			get
			{
				return this._iTopicId;
			}
			set
			{
				this._iTopicId = value;
			}
		}
		public UserInfo stUserInfo
		{
			get
			{
				return this._stUserInfo;
			}
			set
			{
				this._stUserInfo = value;
			}
		}
		public int eChannelType
		{
			get
			{
				return this._eChannelType;
			}
			set
			{
				this._eChannelType = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.iTopicId, 0);
			_os.Write(this.stUserInfo, 1);
			_os.Write(this.eChannelType, 2);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iTopicId = _is.Read(this.iTopicId, 0, false);
			// The UserInfo at tag 1 sits between the two integers, so the tag order here must stay
			// matched to WriteTo.
			this.stUserInfo = _is.Read<UserInfo>(1, false);
			this.eChannelType = _is.Read(this.eChannelType, 2, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iTopicId, l.ej(1628080829));
			_ds.Display<UserInfo>(this.stUserInfo, l.ej(1628065617));
			_ds.Display(this.eChannelType, l.ej(1628052115));
		}
	}
}
