/*
 * Holds one dated market reading: a date string, an integer alert value and five float measures.
 * WriteTo emits them under tags 0 to 6, ReadFrom reads the same tags back into the properties, and
 * Display prints each under its property name.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class DtMarketAlert : ProtocolStruct
	{
		public DtMarketAlert()
		{
		}
		/// <summary>
		/// The date is kept as a string; the class neither parses it nor checks its format.
		/// </summary>
		private string date = string.Empty;
		public string sDate
		{
			get
			{
				return this.date;
			}
			set
			{
				this.date = value;
			}
		}
		/// <summary>
		/// The field is marketAlert, but the property, and so the Display label, is spelled
		/// iMakertAlert; callers must use that spelling.
		/// </summary>
		private int marketAlert;
		public int iMakertAlert
		{
			get
			{
				return this.marketAlert;
			}
			set
			{
				this.marketAlert = value;
			}
		}
		/// <summary>
		/// The five measures are single-precision floats, so each holds about seven significant
		/// digits.
		/// </summary>
		private float aIndex;
		public float fAIndex
		{
			get
			{
				return this.aIndex;
			}
			set
			{
				this.aIndex = value;
			}
		}
		private float marginTrade;
		public float fMarginTrade
		{
			get
			{
				return this.marginTrade;
			}
			set
			{
				this.marginTrade = value;
			}
		}
		private float ahExtend;
		public float fAHExtend
		{
			get
			{
				return this.ahExtend;
			}
			set
			{
				this.ahExtend = value;
			}
		}
		private float newInvestor;
		public float fNewInvestor
		{
			get
			{
				return this.newInvestor;
			}
			set
			{
				this.newInvestor = value;
			}
		}
		private float tradeAInvestorPer;
		public float fTradeAInvestorPer
		{
			get
			{
				return this.tradeAInvestorPer;
			}
			set
			{
				this.tradeAInvestorPer = value;
			}
		}
		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream stream = new ProtocolEncodeStream(es);
			stream.Write(this.sDate, 0);
			stream.Write(this.iMakertAlert, 1);
			stream.Write(this.fAIndex, 2);
			stream.Write(this.fMarginTrade, 3);
			stream.Write(this.fAHExtend, 4);
			stream.Write(this.fNewInvestor, 5);
			stream.Write(this.fTradeAInvestorPer, 6);
		}
		/// <summary>
		/// The read order and tags 0 to 6 mirror WriteTo; a new field should take tag 7 in all
		/// three methods so that the existing tags keep their meaning.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.sDate = _is.Read(this.sDate, 0, false);
			this.iMakertAlert = _is.Read(this.iMakertAlert, 1, false);
			this.fAIndex = _is.Read(this.fAIndex, 2, false);
			this.fMarginTrade = _is.Read(this.fMarginTrade, 3, false);
			this.fAHExtend = _is.Read(this.fAHExtend, 4, false);
			this.fNewInvestor = _is.Read(this.fNewInvestor, 5, false);
			this.fTradeAInvestorPer = _is.Read(this.fTradeAInvestorPer, 6, false);
		}
		/// <summary>
		/// Display passes the output builder and indent level to a ProtocolDisplayer, which prints
		/// the seven values in tag order.
		/// </summary>
		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer procketProtocolDisplayer = new ProtocolDisplayer(_os, _level);
			procketProtocolDisplayer.Display(this.sDate, "sDate");
			procketProtocolDisplayer.Display(this.iMakertAlert, "iMakertAlert");
			procketProtocolDisplayer.Display(this.fAIndex, "fAIndex");
			procketProtocolDisplayer.Display(this.fMarginTrade, "fMarginTrade");
			procketProtocolDisplayer.Display(this.fAHExtend, "fAHExtend");
			procketProtocolDisplayer.Display(this.fNewInvestor, "fNewInvestor");
			procketProtocolDisplayer.Display(this.fTradeAInvestorPer, "fTradeAInvestorPer");
		}
	}
}
