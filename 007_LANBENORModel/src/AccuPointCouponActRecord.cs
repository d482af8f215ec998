/*
 * Wraps one string-to-int dictionary on tag 0 so it can be encoded, decoded and printed as a
 * protocol struct.
 */
using System.Text;
using System.Collections.Generic;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class AccuPointCouponActRecord : ProtocolStruct
	{
		/// <summary>
		/// Null until set or read; the setter keeps the caller's dictionary by reference, so later
		/// edits to it are what WriteTo encodes.
		/// </summary>
		private Dictionary<string, int> receiveRecord;

		public Dictionary<string, int> mReceiveRecord
		{
			get
			{
				return receiveRecord;
			}
			set
			{
				receiveRecord = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			new ProtocolEncodeStream(es).Write(mReceiveRecord, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			mReceiveRecord = _is.Read(mReceiveRecord, 0, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			new ProtocolDisplayer(_os, _level).Display(mReceiveRecord, "mReceiveRecord");
		}
	}
}
