/*
 * Wraps a single account ID under tag 0 for the protocol stream.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserNameIndexValue : ProtocolStruct
	{

		public UserNameIndexValue()
		{
		}
		private long iAccountId_= 0; // 成功认证下的账户ID，直接使用即可
		public long iAccountId
		{
			get{ return iAccountId_; }
			set{ iAccountId_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			// The long ID is written with WriteUInt32 and read with ReadUInt32, the same pairing
			// UserInfo uses for its account ID; keep both sides on the UInt32 calls.
			_os.WriteUInt32(this.iAccountId, 0);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.iAccountId = _is.ReadUInt32(this.iAccountId, 0, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.iAccountId, "iAccountId");
		}
	}
}
