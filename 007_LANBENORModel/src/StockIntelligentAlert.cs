/*
 * Holds one integer switch and ten on/off alert flags and carries them over the tagged protocol.
 * WriteTo encodes each property under a fixed tag from 2 to 12. ReadFrom decodes the same tags
 * back into the properties, and Display prints them by name. The tag, not the statement order,
 * ties a wire field to a property, so the writer and the reader must keep the same tag for each
 * value. A new instance starts with the switch at 1 and every flag on except the two lowest-price
 * flags.
 */
using LANBENOR.Core.Protocol;
using System.Text;

namespace LANBENOR.Model
{
	public sealed class StockIntelligentAlert : ProtocolStruct
	{
		public StockIntelligentAlert()
		{
		}

		/// <summary>
		/// Travels under tag 2. Its backing field starts at 1 rather than 0, so an untouched
		/// instance still encodes 1.
		/// </summary>
		public int iSwitch
		{
			get
			{
				return _switch;
			}
			set
			{
				_switch = value;
			}
		}
		public bool bLimitUp
		{
			get
			{
				return _limitUp;
			}
			set
			{
				_limitUp = value;
			}
		}
		public bool bLimitDown
		{
			get
			{
				return _limitDown;
			}
			set
			{
				_limitDown = value;
			}
		}
		public bool bSpeedUp
		{
			get
			{
				return _speedUp;
			}
			set
			{
				_speedUp = value;
			}
		}
		public bool bSpeedDown
		{
			get
			{
				return _speedDown;
			}
			set
			{
				_speedDown = value;
			}
		}
		public bool bChangeAsc
		{
			get
			{
				return _changeAsc;
			}
			set
			{
				_changeAsc = value;
			}
		}
		public bool bChangeDesc
		{
			get
			{
				return _changeDesc;
			}
			set
			{
				_changeDesc = value;
			}
		}
		public bool bDay30Highest
		{
			get
			{
				return _day30Highest;
			}
			set
			{
				_day30Highest = value;
			}
		}
		public bool bDay60Highest
		{
			get
			{
				return _day60Highest;
			}
			set
			{
				_day60Highest = value;
			}
		}
		public bool bDay30Lowest
		{
			get
			{
				return _day30Lowest;
			}
			set
			{
				_day30Lowest = value;
			}
		}
		public bool bDay60Lowest
		{
			get
			{
				return _day60Lowest;
			}
			set
			{
				_day60Lowest = value;
			}
		}

		/// <summary>
		/// Writes through a new ProtocolEncodeStream built over the given one. Each value goes out
		/// under its own tag, 2 for the switch and 3 to 12 for the flags in declaration order.
		/// </summary>
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(iSwitch, 2);
			protocolEncodeStream.Write(bLimitUp, 3);
			protocolEncodeStream.Write(bLimitDown, 4);
			protocolEncodeStream.Write(bSpeedUp, 5);
			protocolEncodeStream.Write(bSpeedDown, 6);
			protocolEncodeStream.Write(bChangeAsc, 7);
			protocolEncodeStream.Write(bChangeDesc, 8);
			protocolEncodeStream.Write(bDay30Highest, 9);
			protocolEncodeStream.Write(bDay60Highest, 10);
			protocolEncodeStream.Write(bDay30Lowest, 11);
			protocolEncodeStream.Write(bDay60Lowest, 12);
		}

		/// <summary>
		/// Each read passes the property's current value and its tag to the decoder and stores the
		/// result. The flag reads go through the object overload and are cast back to bool, so the
		/// value returned for tags 3 to 12 must be a bool or the cast throws.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			iSwitch = _is.Read(iSwitch, 2, false);
			bLimitUp = (bool)_is.Read((object)bLimitUp, 3, false);
			bLimitDown = (bool)_is.Read((object)bLimitDown, 4, false);
			bSpeedUp = (bool)_is.Read((object)bSpeedUp, 5, false);
			bSpeedDown = (bool)_is.Read((object)bSpeedDown, 6, false);
			bChangeAsc = (bool)_is.Read((object)bChangeAsc, 7, false);
			bChangeDesc = (bool)_is.Read((object)bChangeDesc, 8, false);
			bDay30Highest = (bool)_is.Read((object)bDay30Highest, 9, false);
			bDay60Highest = (bool)_is.Read((object)bDay60Highest, 10, false);
			bDay30Lowest = (bool)_is.Read((object)bDay30Lowest, 11, false);
			bDay60Lowest = (bool)_is.Read((object)bDay60Lowest, 12, false);
		}

		/// <summary>
		/// Prints the switch and then the ten flags under their property names, at the level given
		/// by the caller.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(iSwitch, "iSwitch");
			protocolDisplayer.Display(bLimitUp, "bLimitUp");
			protocolDisplayer.Display(bLimitDown, "bLimitDown");
			protocolDisplayer.Display(bSpeedUp, "bSpeedUp");
			protocolDisplayer.Display(bSpeedDown, "bSpeedDown");
			protocolDisplayer.Display(bChangeAsc, "bChangeAsc");
			protocolDisplayer.Display(bChangeDesc, "bChangeDesc");
			protocolDisplayer.Display(bDay30Highest, "bDay30Highest");
			protocolDisplayer.Display(bDay60Highest, "bDay60Highest");
			protocolDisplayer.Display(bDay30Lowest, "bDay30Lowest");
			protocolDisplayer.Display(bDay60Lowest, "bDay60Lowest");
		}

		/// <summary>
		/// The two lowest-price flags keep the bool default of false, while the other eight flags
		/// start true.
		/// </summary>
		private bool _day30Lowest;

		private bool _day60Lowest;

		private int _switch = 1;

		private bool _limitUp = true;

		private bool _limitDown = true;

		private bool _speedUp = true;

		private bool _speedDown = true;

		private bool _changeAsc = true;

		private bool _changeDesc = true;

		private bool _day30Highest = true;

		private bool _day60Highest = true;
	}
}
