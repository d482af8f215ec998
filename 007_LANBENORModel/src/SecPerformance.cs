/*
 * Bundles two lists, one of OperatingRevenue and one of Profit, each with a description string and
 * an int unit, for the tagged protocol stream. The property order differs from the wire order. On
 * the wire, tags 0 through 5 hold, in turn, the revenue list, its description, the profit list,
 * its description, and then the two units. WriteTo, ReadFrom and Display all follow that wire
 * order.
 */
using LANBENOR.Core.Protocol;
using System.Text;
namespace LANBENOR.Model
{
	public sealed class SecPerformance : ProtocolStruct
	{
		/// <summary>
		/// Both lists start as null, while the two description strings start empty.
		/// </summary>
		private System.Collections.Generic.List<OperatingRevenue> operatingRevenueList;

		private System.Collections.Generic.List<Profit> profitList;

		private string operatingDesc = string.Empty;

		private string profitDesc = string.Empty;

		/// <summary>
		/// The unit codes for the revenue and profit lists are plain ints. They are sent as tags 4
		/// and 5, after both lists and both descriptions.
		/// </summary>
		private int opUnit;

		private int profitUnit;

		public System.Collections.Generic.List<OperatingRevenue> vOperatingRevenue
		{
			get
			{
				return this.operatingRevenueList;
			}
			set
			{
				this.operatingRevenueList = value;
			}
		}

		public string sOperatingDesc
		{
			get
			{
				return this.operatingDesc;
			}
			set
			{
				this.operatingDesc = value;
			}
		}

		public System.Collections.Generic.List<Profit> vProfit
		{
			get
			{
				return this.profitList;
			}
			set
			{
				this.profitList = value;
			}
		}

		public string sProfitDesc
		{
			get
			{
				return this.profitDesc;
			}
			set
			{
				this.profitDesc = value;
			}
		}

		public int eOPUnit
		{
			get
			{
				return this.opUnit;
			}
			set
			{
				this.opUnit = value;
			}
		}

		public int eProfitUnit
		{
			get
			{
				return this.profitUnit;
			}
			set
			{
				this.profitUnit = value;
			}
		}

		public override void WriteTo(ProtocolEncodeStream es)
		{
			ProtocolEncodeStream protocolEncodeStream = new ProtocolEncodeStream(es);
			protocolEncodeStream.Write<OperatingRevenue>(this.vOperatingRevenue, 0);
			protocolEncodeStream.Write(this.sOperatingDesc, 1);
			protocolEncodeStream.Write<Profit>(this.vProfit, 2);
			protocolEncodeStream.Write(this.sProfitDesc, 3);
			protocolEncodeStream.Write(this.eOPUnit, 4);
			protocolEncodeStream.Write(this.eProfitUnit, 5);
		}

		/// <summary>
		/// Each field is read back from the tag WriteTo gave it, for instance vProfit from tag 2
		/// and sProfitDesc from tag 3. The current value is passed in and the result is stored
		/// back.
		/// </summary>
		public override void ReadFrom(ProtocolDecodeStream _is)
		{
			this.vOperatingRevenue = _is.Read<OperatingRevenue>(this.vOperatingRevenue, 0, false);
			this.sOperatingDesc = _is.Read(this.sOperatingDesc, 1, false);
			this.vProfit = _is.Read<Profit>(this.vProfit, 2, false);
			this.sProfitDesc = _is.Read(this.sProfitDesc, 3, false);
			this.eOPUnit = _is.Read(this.eOPUnit, 4, false);
			this.eProfitUnit = _is.Read(this.eProfitUnit, 5, false);
		}

		public override void Display(StringBuilder _os, int _level)
		{
			ProtocolDisplayer protocolDisplayer = new ProtocolDisplayer(_os, _level);
			protocolDisplayer.Display<OperatingRevenue>(this.vOperatingRevenue, l.ej(1628055559));
			protocolDisplayer.Display(this.sOperatingDesc, l.ej(1628055791));
			protocolDisplayer.Display<Profit>(this.vProfit, l.ej(1628055770));
			protocolDisplayer.Display(this.sProfitDesc, l.ej(1628055756));
			protocolDisplayer.Display(this.eOPUnit, l.ej(1628055692));
			protocolDisplayer.Display(this.eProfitUnit, l.ej(1628056446));
		}
	}
}
