/*
 * Holds a list of UserInviteRecordItem entries and writes, reads and displays it as a single field
 * under tag 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class UserInviteRecordList : ProtocolStruct
	{

		public UserInviteRecordList()
		{
		}
		/// <summary>
		/// No initializer, so vItem is null until it is set or filled by ReadFrom, which passes the
		/// current list in to the read.
		/// </summary>
		private List<UserInviteRecordItem> vItem_; // 邀请记录列表
		public List<UserInviteRecordItem> vItem
		{
			get{ return vItem_; }
			set{ vItem_ = value; }
		}
		
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream _os = new ProtocolEncodeStream(es);
			_os.Write(this.vItem, 0);
		}		
		
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vItem = _is.Read<UserInviteRecordItem>(this.vItem, 0, false);
		}
		
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer _ds = new ProtocolDisplayer(_os, _level);
			_ds.Display(this.vItem, "vItem");
		}
	}
}
