/*
 * Wraps a list of RefreshSecInfo entries in a protocol struct; WriteTo, ReadFrom and Display all
 * handle that one list under tag 0, and each element encodes itself through its own methods.
 */
using System.Collections.Generic;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class RefreshDataReq : LANBENOR.Core.Protocol.ProtocolStruct
	{
		/// <summary>
		/// No initializer, so the list stays null until a caller sets it or ReadFrom assigns one;
		/// WriteTo passes whatever it holds, null included.
		/// </summary>
		private System.Collections.Generic.List<RefreshSecInfo> refreshSecInfos;
		public RefreshDataReq()
		{
		}
		public System.Collections.Generic.List<RefreshSecInfo> vtRefreshSecInfo
		{
			get
			{
				return this.refreshSecInfos;
			}
			set
			{
				this.refreshSecInfos = value;
			}
		}
		public override void WriteTo(LANBENOR.Core.Protocol.ProtocolEncodeStream es)
		{
			new LANBENOR.Core.Protocol.ProtocolEncodeStream(es).Write<RefreshSecInfo>(this.vtRefreshSecInfo, 0);
		}
		public override void ReadFrom(LANBENOR.Core.Protocol.ProtocolDecodeStream _is)
		{
			// The existing list goes in with tag 0, and the list Read returns replaces the field,
			// so a caller's earlier list reference may no longer be the one held.
			this.vtRefreshSecInfo = _is.Read<RefreshSecInfo>(this.vtRefreshSecInfo, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new LANBENOR.Core.Protocol.ProtocolDisplayer(_os, _level).Display<RefreshSecInfo>(this.vtRefreshSecInfo, l.ej(1628115501));
		}
	}
}
