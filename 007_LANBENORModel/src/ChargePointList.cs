/*
 * Holds a single list of ChargePointInfo under tag 0, which WriteTo, ReadFrom and Display all use;
 * the list is null until it is set or read.
 */
using System.Collections.Generic;
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class ChargePointList : ProtocolStruct
	{
		private List<ChargePointInfo> _vChargeList;
		public List<ChargePointInfo> vChargeList
		{
			get
			{
				return _vChargeList;
			}
			set
			{
				_vChargeList = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(vChargeList, 0);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The current list is passed in, and the list that Read returns replaces the property
			// reference.
			vChargeList = _is.Read<ChargePointInfo>(vChargeList, 0, islRequire: false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(vChargeList, l.ej(1628076867));
		}
	}
}
