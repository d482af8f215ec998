/*
 * Wraps one two-level map, from string keys to inner maps of string keys to float amounts, and
 * passes it whole through the protocol streams under tag 0.
 */
using LANBENOR.Core.Protocol;
using System.Collections.Generic;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtDayValueCache : ProtocolStruct
	{
		/// <summary>
		/// No initializer: the map is null until it is set or filled by ReadFrom.
		/// </summary>
		private Dictionary<string, Dictionary<string, float>> dateAmounts;
		public DtDayValueCache()
		{
		}
		public Dictionary<string, Dictionary<string, float>> mpDtMpDateAmt
		{
			get
			{
				return this.dateAmounts;
			}
			set
			{
				this.dateAmounts = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write<string, Dictionary<string, float>>(this.mpDtMpDateAmt, 0);
		}
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested generic arguments must match those in WriteTo so the map reads back with
			// the same shape.
			this.mpDtMpDateAmt = _is.Read<string, Dictionary<string, float>>(this.mpDtMpDateAmt, 0, false);
		}
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display<string, Dictionary<string, float>>(this.mpDtMpDateAmt, "mpDtMpDateAmt");
		}
	}
}
