/*
 * Holds one security's SecCodeDetail together with three float fields for price, DK value and
 * total change, and serialises them under tags 0 to 3.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecPolicyDKInfoByCode : ProtocolStruct
	{
		/// <summary>
		/// Null until it is set or decoded. ReadFrom replaces it with the struct read from tag 0.
		/// </summary>
		private SecCodeDetail secCodeDetail;

		/// <summary>
		/// These are single-precision floats, so a value such as 12.34 is held and sent as the
		/// nearest float, not as an exact decimal.
		/// </summary>
		private float price;

		private float dkValue;

		private float totalChange;

		public SecCodeDetail stSecCodeDetail
		{
			get
			{
				return this.secCodeDetail;
			}
			set
			{
				this.secCodeDetail = value;
			}
		}

		public float fPrice
		{
			get
			{
				return this.price;
			}
			set
			{
				this.price = value;
			}
		}

		public float fDKValue
		{
			get
			{
				return this.dkValue;
			}
			set
			{
				this.dkValue = value;
			}
		}

		public float fTotalchange
		{
			get
			{
				return this.totalChange;
			}
			set
			{
				this.totalChange = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.stSecCodeDetail, 0);
			protocolEncodeStream.Write(this.fPrice, 1);
			protocolEncodeStream.Write(this.fDKValue, 2);
			protocolEncodeStream.Write(this.fTotalchange, 3);
		}

		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			// The nested detail is read by type, without the current value. The three floats that
			// follow are read differently: each passes its field in and takes the result back.
			this.stSecCodeDetail = _is.Read<SecCodeDetail>(0, false);
			this.fPrice = _is.Read(this.fPrice, 1, false);
			this.fDKValue = _is.Read(this.fDKValue, 2, false);
			this.fTotalchange = _is.Read(this.fTotalchange, 3, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<SecCodeDetail>(this.stSecCodeDetail, l.ej(1628126944));
			protocolDisplayer.Display(this.fPrice, l.ej(1628061923));
			protocolDisplayer.Display(this.fDKValue, l.ej(1628126922));
			protocolDisplayer.Display(this.fTotalchange, l.ej(1628126907));
		}
	}
}
