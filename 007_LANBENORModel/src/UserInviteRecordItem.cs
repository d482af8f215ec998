/*
 * Holds one invite record: when the invite happened, which account registered and how many points
 * it earned. These are moved through the protocol stream under tags 0 to 2, and
 * UserInviteRecordList holds such records in a list.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserInviteRecordItem : ProtocolStruct
	{

		public UserInviteRecordItem()
		{
		}
		private long lTimeStamp_= 0; // 邀请时间
		public long lTimeStamp
		{
			get{ return lTimeStamp_; }
			set{ lTimeStamp_ = value; }
		}
		
		private long iAccountId_= 0; // 注册账户ID
		public long iAccountId
		{
			get{ return iAccountId_; }
			set{ iAccountId_ = value; }
		}
		
		private int iGetPoints_= 0; // 奖励积分
		public int iGetPoints
		{
			get{ return iGetPoints_; }
			set{ iGetPoints_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.lTimeStamp, 0);
			// The long account ID uses the UInt32 write here and ReadUInt32 when reading, while
			// the long time stamp uses the plain overloads; keep each pair matched.
			_os.WriteUInt32(this.iAccountId, 1);
			_os.Write(this.iGetPoints, 2);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.lTimeStamp = _is.Read(this.lTimeStamp, 0, false);
			this.iAccountId = _is.ReadUInt32(this.iAccountId, 1, false);
			this.iGetPoints = _is.Read(this.iGetPoints, 2, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.lTimeStamp, "lTimeStamp");
			_ds.Display(this.iAccountId, "iAccountId");
			_ds.Display(this.iGetPoints, "iGetPoints");
		}
	}
}
