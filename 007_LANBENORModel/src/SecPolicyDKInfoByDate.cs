/*
 * Holds one dated DK record: an int code, an int date, and four float prices or values, written
 * and read as tags 0 through 5 in declaration order. It has no nested structs, so a fresh instance
 * encodes as two zero ints and four zero floats. SecPolicyDKInfoCodeRsp carries a list of these
 * records.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecPolicyDKInfoByDate : ProtocolStruct
	{
		private int dk;

		/// <summary>
		/// The date is held as a plain int. Nothing here checks its format or range.
		/// </summary>
		private int inDate;

		private float price;

		/// <summary>
		/// The entry and exit prices are independent floats. Nothing here relates them to fPrice or
		/// fDKValue.
		/// </summary>
		private float inPrice;

		private float outPrice;

		private float dkValue;

		public int eDK
		{
			get
			{
				return this.dk;
			}
			set
			{
				this.dk = value;
			}
		}

		public int iInDate
		{
			get
			{
				return this.inDate;
			}
			set
			{
				this.inDate = value;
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

		public float fInPrice
		{
			get
			{
				return this.inPrice;
			}
			set
			{
				this.inPrice = value;
			}
		}

		public float fOutPrice
		{
			get
			{
				return this.outPrice;
			}
			set
			{
				this.outPrice = value;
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

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.eDK, 0);
			protocolEncodeStream.Write(this.iInDate, 1);
			protocolEncodeStream.Write(this.fPrice, 2);
			protocolEncodeStream.Write(this.fInPrice, 3);
			protocolEncodeStream.Write(this.fOutPrice, 4);
			protocolEncodeStream.Write(this.fDKValue, 5);
		}

		/// <summary>
		/// Fields are read in tag order 0 to 5 with the current value passed in, mirroring WriteTo.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.eDK = _is.Read(this.eDK, 0, false);
			this.iInDate = _is.Read(this.iInDate, 1, false);
			this.fPrice = _is.Read(this.fPrice, 2, false);
			this.fInPrice = _is.Read(this.fInPrice, 3, false);
			this.fOutPrice = _is.Read(this.fOutPrice, 4, false);
			this.fDKValue = _is.Read(this.fDKValue, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.eDK, l.ej(1628126888));
			protocolDisplayer.Display(this.iInDate, l.ej(1628126878));
			protocolDisplayer.Display(this.fPrice, l.ej(1628061923));
			protocolDisplayer.Display(this.fInPrice, l.ej(1628101346));
			protocolDisplayer.Display(this.fOutPrice, l.ej(1628126864));
			protocolDisplayer.Display(this.fDKValue, l.ej(1628126922));
		}
	}
}
