/*
 * Holds a two-level map from a string key to an integer key to a VideoSchedule, encoded, decoded
 * and printed as one field at number 0.
 */
using System.Collections.Generic;
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VodSchedule : ProtocolStruct
	{
		/// <summary>
		/// Lookup takes two steps, as in mmVideoSchedule[key][n]; either indexer throws
		/// KeyNotFoundException for an absent key, and the outer map is null until set or read.
		/// </summary>
		private Dictionary<string, Dictionary<int, VideoSchedule>> _mmVideoSchedule;

		public Dictionary<string, Dictionary<int, VideoSchedule>> mmVideoSchedule
		{
			get
			{
				return _mmVideoSchedule;
			}
			set
			{
				_mmVideoSchedule = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_mmVideoSchedule, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_mmVideoSchedule = _is.Read(_mmVideoSchedule, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_mmVideoSchedule, "mmVideoSchedule");
		}
	}
}
