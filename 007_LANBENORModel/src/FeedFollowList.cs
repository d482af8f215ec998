/*
 * Wraps a list of FeedRelaIndex entries under tag 0 for writing, reading and display. It has the
 * same layout as FeedFansList and differs only in the property name and display label.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
namespace LANBENOR.Model
{
	public sealed class FeedFollowList : ProtocolStruct
	{
		/// <summary>
		/// Null until assigned or read.
		/// </summary>
		private List<FeedRelaIndex> follow;
		public List<FeedRelaIndex> vFollow
		{
			get
			{
				return this.follow;
			}
			set
			{
				this.follow = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write<FeedRelaIndex>(this.vFollow, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vFollow = _is.Read<FeedRelaIndex>(this.vFollow, 0, false);
		}
		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display<FeedRelaIndex>(this.vFollow, l.ej(1628057525));
		}
	}
}
