/*
 * Wraps a list of FeedRelaIndex entries under tag 0 for writing, reading and display. It has the
 * same layout as FeedFollowList and differs only in the property name and display label.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
namespace LANBENOR.Model
{
	public sealed class FeedFansList : ProtocolStruct
	{
		/// <summary>
		/// Null until assigned or read.
		/// </summary>
		private List<FeedRelaIndex> fans;
		public List<FeedRelaIndex> vFans
		{
			get
			{
				return this.fans;
			}
			set
			{
				this.fans = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<FeedRelaIndex>(this.vFans, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vFans = _is.Read<FeedRelaIndex>(this.vFans, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<FeedRelaIndex>(this.vFans, l.ej(1628057537));
		}
	}
}
