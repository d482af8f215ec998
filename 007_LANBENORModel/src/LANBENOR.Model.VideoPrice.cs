/*
 * Pairs a video key string with a float price and an integer day count, under numbers 0, 1 and 2
 * for WriteTo, ReadFrom and Display.
 */
using System.Text;
using LANBENOR.Core.Protocol;

namespace LANBENOR.Model
{
	public sealed class VideoPrice : ProtocolStruct
	{
		private string _sVideoKey = string.Empty;

		/// <summary>
		/// A float keeps about seven significant digits, so a price such as 12345.678 is not stored
		/// exactly.
		/// </summary>
		private float _fPrice;

		private int _iDays;

		public string sVideoKey
		{
			get
			{
				return _sVideoKey;
			}
			set
			{
				_sVideoKey = value;
			}
		}

		public float fPrice
		{
			get
			{
				return _fPrice;
			}
			set
			{
				_fPrice = value;
			}
		}

		public int iDays
		{
			get
			{
				return _iDays;
			}
			set
			{
				_iDays = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(_sVideoKey, 0);
			protocolEncodeStream.Write(_fPrice, 1);
			protocolEncodeStream.Write(_iDays, 2);
		}

		/// <summary>
		/// The price comes back through the float overload of Read, matching the float that WriteTo
		/// encoded.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			_sVideoKey = _is.Read(_sVideoKey, 0, false);
			_fPrice = _is.Read(_fPrice, 1, false);
			_iDays = _is.Read(_iDays, 2, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(_sVideoKey, "sVideoKey");
			protocolDisplayer.Display(_fPrice, "fPrice");
			protocolDisplayer.Display(_iDays, "iDays");
		}
	}
}
