/*
 * Pairs two int values, iChargePoint at tag 0 and iSwitch at tag 1, and moves them through
 * WriteTo, ReadFrom and Display in that order.
 */
using LANBENOR.Core.Protocol;
namespace LANBENOR.Model
{
	public sealed class ChargePointInfo : ProtocolStruct
	{
		private int _iChargePoint;
		private int _iSwitch;

		public int iChargePoint
		{
			get
			{
				return _iChargePoint;
			}
			set
			{
				_iChargePoint = value;
			}
		}

		public int iSwitch
		{
			get
			{
				return _iSwitch;
			}
			set
			{
				_iSwitch = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(iChargePoint, 0);
			protocolEncodeStream.Write(iSwitch, 1);
		}

		/// <summary>
		/// Each Read gets the property's current value and islRequire false, and its result is
		/// assigned back, so both properties are reassigned on every call.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iChargePoint = _is.Read(iChargePoint, 0, islRequire: false);
			iSwitch = _is.Read(iSwitch, 1, islRequire: false);
		}

		public override void Display(System.Text.StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(iChargePoint, l.ej(1628076900));
			protocolDisplayer.Display(iSwitch, l.ej(1628076881));
		}
	}
}
