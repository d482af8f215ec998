/*
 * Holds a cached record for one security: code, name, a status code, an entry date and time, three
 * entry prices, a maximum price, a trading-day count and a previous close price. All eleven fields
 * are plain strings, ints and floats, written and read as tags 0 through 10 in declaration order.
 * Display lists them in that same order. There is no nested struct and both strings start empty,
 * so a fresh instance encodes with no null values.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecPolicyJDFJInfoCache : ProtocolStruct
	{
		private string secCode = string.Empty;

		private string secName = string.Empty;

		/// <summary>
		/// Defaults to -1 rather than 0, so a record whose status was never set sends -1 in tag 2.
		/// Code that tests for an unset status should compare with -1.
		/// </summary>
		private int status = -1;

		private int inDate;

		/// <summary>
		/// The entry date and entry time are separate ints. Nothing here checks or combines them.
		/// </summary>
		private int inTime;

		/// <summary>
		/// The three entry prices are kept apart: fInRealPrice at tag 5, fInPrice at tag 6 and
		/// fInClosePrice at tag 7. Changing one of these tags on only the write side or only the
		/// read side would mix them up on decode.
		/// </summary>
		private float inRealPrice;

		private float inPrice;

		private float inClosePrice;

		private float maxPrice;

		/// <summary>
		/// A day count held as a plain int, zero by default.
		/// </summary>
		private int tradeDays;

		private float preClosePrice;

		public string sSecCode
		{
			get
			{
				return this.secCode;
			}
			set
			{
				this.secCode = value;
			}
		}

		public string sSecName
		{
			get
			{
				return this.secName;
			}
			set
			{
				this.secName = value;
			}
		}

		public int eStatus
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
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

		public int iInTime
		{
			get
			{
				return this.inTime;
			}
			set
			{
				this.inTime = value;
			}
		}

		public float fInRealPrice
		{
			get
			{
				return this.inRealPrice;
			}
			set
			{
				this.inRealPrice = value;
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

		public float fInClosePrice
		{
			get
			{
				return this.inClosePrice;
			}
			set
			{
				this.inClosePrice = value;
			}
		}

		public float fMaxPrice
		{
			get
			{
				return this.maxPrice;
			}
			set
			{
				this.maxPrice = value;
			}
		}

		public int iTradeDays
		{
			get
			{
				return this.tradeDays;
			}
			set
			{
				this.tradeDays = value;
			}
		}

		public float fPreClosePrice
		{
			get
			{
				return this.preClosePrice;
			}
			set
			{
				this.preClosePrice = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write(this.sSecCode, 0);
			protocolEncodeStream.Write(this.sSecName, 1);
			protocolEncodeStream.Write(this.eStatus, 2);
			protocolEncodeStream.Write(this.iInDate, 3);
			protocolEncodeStream.Write(this.iInTime, 4);
			protocolEncodeStream.Write(this.fInRealPrice, 5);
			protocolEncodeStream.Write(this.fInPrice, 6);
			protocolEncodeStream.Write(this.fInClosePrice, 7);
			protocolEncodeStream.Write(this.fMaxPrice, 8);
			protocolEncodeStream.Write(this.iTradeDays, 9);
			protocolEncodeStream.Write(this.fPreClosePrice, 10);
		}

		/// <summary>
		/// Reads follow tags 0 to 10 exactly as WriteTo emits them. For eStatus, the -1 default is
		/// what gets passed into Read on a fresh instance.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sSecCode = _is.Read(this.sSecCode, 0, false);
			this.sSecName = _is.Read(this.sSecName, 1, false);
			this.eStatus = _is.Read(this.eStatus, 2, false);
			this.iInDate = _is.Read(this.iInDate, 3, false);
			this.iInTime = _is.Read(this.iInTime, 4, false);
			this.fInRealPrice = _is.Read(this.fInRealPrice, 5, false);
			this.fInPrice = _is.Read(this.fInPrice, 6, false);
			this.fInClosePrice = _is.Read(this.fInClosePrice, 7, false);
			this.fMaxPrice = _is.Read(this.fMaxPrice, 8, false);
			this.iTradeDays = _is.Read(this.iTradeDays, 9, false);
			this.fPreClosePrice = _is.Read(this.fPreClosePrice, 10, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display(this.sSecCode, l.ej(1628061741));
			protocolDisplayer.Display(this.sSecName, l.ej(1628065405));
			protocolDisplayer.Display(this.eStatus, l.ej(1628061603));
			protocolDisplayer.Display(this.iInDate, l.ej(1628126878));
			protocolDisplayer.Display(this.iInTime, l.ej(1628125548));
			protocolDisplayer.Display(this.fInRealPrice, l.ej(1628101365));
			protocolDisplayer.Display(this.fInPrice, l.ej(1628101346));
			protocolDisplayer.Display(this.fInClosePrice, l.ej(1628125534));
			protocolDisplayer.Display(this.fMaxPrice, l.ej(1628101331));
			protocolDisplayer.Display(this.iTradeDays, l.ej(1628125514));
			protocolDisplayer.Display(this.fPreClosePrice, l.ej(1628125497));
		}
	}
}
